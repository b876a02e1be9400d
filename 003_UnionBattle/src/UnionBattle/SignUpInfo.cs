
/*
 * Holds a union's battle sign-up status, last result, stage and opponent.
 */
namespace UnionBattle
{
    public class SignUpInfo
    {
        public bool             IsApply;
        public string           LastResult;
        public BattleStage      Stage;
        public string           OpponentName;
    }
}
