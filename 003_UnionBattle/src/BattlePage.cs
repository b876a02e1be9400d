/*
 * Plays back a battle that was already resolved and is passed in as BattleInfo. init stores the
 * data and the end callback, then loads a JSON battle config chosen by fight type. Start launches
 * the startGame coroutine, which builds the UI, field and background, adjusts the main camera and
 * waits through the optional buff intros before the field runs its first round. When the battle
 * finishes, End either calls the callback directly or opens a result page. OnDestroy puts the
 * camera back to a black solid background.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using LitJson;
using System;
using System.Text;

public class BattlePage : PageBase
{
    /// <summary>
    /// Filled by readConfig during init and handed to the field in createBattleField, so init has
    /// to run before Start.
    /// </summary>
    BattleConfig battleConfig;

    BattleInfo battleInfo;
    Action battleEndAction;
    FightFromType fightFromType;
    /// <summary>
    /// createUI copies these flags into battleUI when startGame begins, so they must be set before
    /// Start.
    /// </summary>
    public bool IsLianJi = false;
    public bool IsMengJi = false;
    bool canSkip;
    bool isChongBo = false;


    BattleField battleField;
    BattleUI battleUI;
    GameObject mainCamera;

    Dictionary<int, BattleCard> battleCardsList = new Dictionary<int, BattleCard>();
    public override string BG_Name { get { return "QiangHua/bg"; } }
    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override int BG_Botton_Y { get { return MAIN_BOTTON; } }
    public override bool BG_Black { get { return false; } }

    /// <summary>
    /// Must be called before Start, because readConfig picks the config file from fightFromType and
    /// startGame reads battleInfo.
    /// </summary>
    public void init(BattleInfo battleInfo, Action battleEndAction, FightFromType fightFromType,bool canSkip = true, bool isChongBo = false)
    {
        this.battleInfo = battleInfo;
        this.battleEndAction = battleEndAction;
        this.fightFromType = fightFromType;
        this.canSkip = canSkip;
        this.isChongBo = isChongBo;
        block();
        readConfig();
    }

    /// <summary>
    /// Writes a debug trace of HP per round. Each target entry's DID is matched by card ID on both
    /// sides, and its Harm is subtracted from that card's HP. This changes the HP values stored in
    /// battleInfo. Example: a card at HP 100 hit for 30 is logged as -30 and left at 70.
    /// </summary>
    void analysisBattleInfo()
    {
        StringBuilder sb = new StringBuilder();
        // The grid is printed once as index 0 before any round, then again after each round.
        print(sb, 0);
        int index = 0;
        foreach (BattleRoundInfo round in battleInfo.round.Values)
        {
            sb.AppendLine(string.Format("{0}: -> ", round.AID));
            foreach (DefenderCardInfo defendCard in round.DCards.Values)
            {
                foreach (BattleCardInfo attackCard in battleInfo.attackCards.Values)
                {
                    if (attackCard.ID == defendCard.DID)
                    {
                        sb.AppendLine(string.Format("Att[{0}]{1}: -{2} ({3})", attackCard.Site, attackCard.ID, defendCard.Harm, defendCard.Hp));
                        attackCard.HP -= defendCard.Harm;
                    }
                }
                foreach (BattleCardInfo defender in battleInfo.defenseCards.Values)
                {
                    if (defender.ID == defendCard.DID)
                    {
                        sb.AppendLine(string.Format("Def[{0}]{1}: -{2} ({3})", defender.Site, defender.ID, defendCard.Harm, defendCard.Hp));
                        defender.HP -= defendCard.Harm;
                    }
                }
            }
            index++;
            print(sb, index);
        }
        MyDebug.Log(sb.ToString());
    }

    /// <summary>
    /// Reads dictionary keys 0 to 8 as grid slots. Defender rows are printed from slots 6-8 down to
    /// 0-2, then attacker rows from 0-2 to 6-8, so both front rows meet in the middle. A missing
    /// slot prints 0.
    /// </summary>
    void print(StringBuilder sb, int index)
    {
        sb.AppendLine();
        sb.AppendLine(string.Format("========== {0} ============", index));
        sb.AppendLine(string.Format("{0}\t\t{1}\t\t{2}", getDefenderHp(6), getDefenderHp(7), getDefenderHp(8)));
        sb.AppendLine(string.Format("{0}\t\t{1}\t\t{2}", getDefenderHp(3), getDefenderHp(4), getDefenderHp(5)));
        sb.AppendLine(string.Format("{0}\t\t{1}\t\t{2}", getDefenderHp(0), getDefenderHp(1), getDefenderHp(2)));
        sb.AppendLine();
        sb.AppendLine(string.Format("{0}\t\t{1}\t\t{2}", getAttackerHp(0), getAttackerHp(1), getAttackerHp(2)));
        sb.AppendLine(string.Format("{0}\t\t{1}\t\t{2}", getAttackerHp(3), getAttackerHp(4), getAttackerHp(5)));
        sb.AppendLine(string.Format("{0}\t\t{1}\t\t{2}", getAttackerHp(6), getAttackerHp(7), getAttackerHp(8)));
        sb.AppendLine();
        sb.AppendLine();
    }

    int getDefenderHp(int index)
    {
        return battleInfo.defenseCards.ContainsKey(index) ? battleInfo.defenseCards[index].HP : 0;
    }

    int getAttackerHp(int index)
    {
        return battleInfo.attackCards.ContainsKey(index) ? battleInfo.attackCards[index].HP : 0;
    }

    void block()
    {
        gameObject.AddComponent<BlockWebResult>();
    }

    /// <summary>
    /// Uses the default config except for two boss types that share the boss file, and each demo
    /// type gets its own file. The resource must exist as a TextAsset, otherwise reading .text
    /// throws a null reference.
    /// </summary>
    void readConfig()
    {
        string battleConfigName = "Battle/BattleConfig";
        if (fightFromType == FightFromType.TiaoZhanBoss || fightFromType == FightFromType.ChuangGuanBoss)
        {
            battleConfigName = "Battle/BattleConfig_Boss";
        }
        else if (fightFromType == FightFromType.ChuangGuanBossDemo1)
        {
            battleConfigName = "Battle/BattleConfig_Demo1";
        }
        else if (fightFromType == FightFromType.ChuangGuanBossDemo2)
        {
            battleConfigName = "Battle/BattleConfig_Demo2";
        }

        TextAsset textAsset = Resources.Load(battleConfigName) as TextAsset;
        battleConfig = JsonMapper.ToObject<BattleConfig>(textAsset.text);
    }

    public override void Start()
    {
        base.Start();
        StartCoroutine("startGame");
    }

    /// <summary>
    /// Reverses the camera change that startGame made, if the camera was found.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (mainCamera != null)
        {
            mainCamera.camera.clearFlags = CameraClearFlags.SolidColor;
            mainCamera.camera.backgroundColor = Color.black;
        }
    }

    string getBgName()
    {
        return "BattlePage/bg/bg_1";
    }

    /// <summary>
    /// Runs as a coroutine so the intro steps can be spaced out. For example, if only the skill
    /// buff and the JunXian buff are present, the first round starts after 0.25 + 0.8 + 0.5 + 3 =
    /// 4.55 seconds.
    /// </summary>
    IEnumerator startGame()
    {
        BgmManager.SetBgm("BGM_zhandou");
        SEManager.playSE("BattleStart");
        // The UI must come first: createBattleField wires battleUI and the field to each other.
        // The BattleField that createUI assigns is still null at that point and is overwritten
        // there.
        createUI();
        createBattleField();
        createBg();
        yield return new WaitForSeconds(0.25f);
        mainCamera = GameObject.Find("Main Camera");
        if (mainCamera != null)
        {
            // Depth-only clearing at depth -1 makes this camera draw first, without wiping the
            // frame for cameras drawn after it.
            mainCamera.camera.clearFlags = CameraClearFlags.Depth;
            mainCamera.camera.depth = -1;
        }
        battleUI.CreateStartText();
        yield return new WaitForSeconds(0.8f);

        bool haSkill = skillBuff();
        if (haSkill)
            yield return new WaitForSeconds(0.5f);
        bool hasJunXian = battleUI.AddJunXianBuff();
        if (hasJunXian)
        {
            MyDebug.Log("hasJunXian");
            yield return new WaitForSeconds(3f);
        }
        bool hasLianJi = battleUI.AddLianjiMengjiBuff();
        if (hasLianJi)
        {
            MyDebug.Log("hasLianJi");
            yield return new WaitForSeconds(3f);
        }
        // Only the first round is started here. CurRound was already set to it in
        // createBattleField.
        battleField.ExecuteOneRound();
    }

    void createBg()
    {
        PagesRoot.instance.SetBgColor(Color.clear, 1f);
        var bg = Goblin.CreateSimple(transform, new Vector3(300, 16.83181f, 77.08942f), getBgName(), null, GBE_Anchor.MiddleCenter);
        // Tilts the background back by the field's X rotation so it lines up with the battlefield
        // plane.
        bg.transform.Rotate(new Vector3(-BattleField.RotationX, 0, 0));
        bg.transform.localScale = new Vector3(1.5f, 1.5f, 1);
    }

    void createBattleField()
    {
        battleField = ComUICtrl.CreateComponent<BattleField>(this.transform, new Vector3(300, 0, 0));
        battleField.transform.localScale = new Vector3(0.93f, 0.93f, 1);
        battleField.BattleConfig = battleConfig;
        battleField.BattleInfo = battleInfo;
        battleField.IsBossScene = isBossScene();
        battleField.BattleUI = battleUI;
        battleUI.BattleField = battleField;
        // The first key the round dictionary enumerates becomes the starting round.
        var roundEnumerator = battleInfo.round.GetEnumerator();
        roundEnumerator.MoveNext();
        battleField.CurRound = roundEnumerator.Current.Key;
        battleField.BattlePage = this;
    }

    void restoreBgm()
    {
        BgmManager.SetBgm("BGM_Main");
    }

    /// <summary>
    /// Plays the buff sound only when the field reports that it added a skill buff.
    /// </summary>
    bool skillBuff()
    {
        bool haSkill = battleField.AddSkillBuff();
        if (haSkill)
        {
            SEManager.playSE("buff");
        }
        return haSkill;
    }

    void createUI()
    {
        battleUI = ComUICtrl.CreateComponent<BattleUI>(this.transform, new Vector3(0, 0, 0));
        battleUI.BattleInfo = battleInfo;
        battleUI.CanReplay = isChongBo;
        battleUI.CanSkip = canSkip;
        battleUI.FightFromType = fightFromType;
        battleUI.BattlePage = this;
        battleUI.IsLianJi = IsLianJi;
        battleUI.IsMengJi = IsMengJi;
        battleUI.BattleField = battleField;
    }

    /// <summary>
    /// Includes the two demo types, which also count as boss scenes even though readConfig gives
    /// them their own config files.
    /// </summary>
    bool isBossScene()
    {
        return fightFromType == FightFromType.TiaoZhanBoss
            || fightFromType == FightFromType.ChuangGuanBoss
            || fightFromType == FightFromType.ChuangGuanBossDemo1
            || fightFromType == FightFromType.ChuangGuanBossDemo2;
    }

    void ShowResultPage()
    {
        var resultPage = CreatePage<FightResultMeths>(true);
        resultPage.FightFromType = fightFromType;
        // Combines the two delegates. If battleEndAction is null, the sum is just restoreBgm, so
        // the music is still restored.
        resultPage.FightingEndAction = battleEndAction + restoreBgm;
        resultPage.BattleInfo = battleInfo;
        DestroySelf();
    }
    /// <summary>
    /// TiaoZhanBoss fights skip the result page and finish at once. Every other type shows the
    /// result page first.
    /// </summary>
    public void End()
    {
        if (fightFromType == FightFromType.TiaoZhanBoss)
        {
            end();
        }
        else
        {
            ShowResultPage();
        }
    }

    /// <summary>
    /// Calls the callback if one is set, resets the page background to white, restores the main
    /// music, and then destroys this page.
    /// </summary>
    void end()
    {
        if (battleEndAction != null)
        {
            battleEndAction();
        }
        PagesRoot.instance.SetBgColor(Color.white, 0f);
        restoreBgm();

        DestroySelf();
    }
    internal void OnRoundChange(int roundNow)
    {
        battleUI.OnRoundChange(roundNow);
    }
}
