
namespace UnionBattle
{
    /// <summary>
    /// Stage of the guild war, from the server's stage (UnionPage.GetWarStageCallback): "apply" is
    /// the sign-up stage, in which the guilds that applied wait to be matched (SignUpPage calls it
    /// Matching); "wait" counts down to the war with the opponent known; "settlement" settles it.
    /// </summary>
    public enum BattleStage
    {
        Apply,
        Matching = Apply,
        Wait,
        Settlement,
    }
}
