/*
 * Plays the result animation of a training step as a chain of timed callbacks. init must run
 * before Start, supplying the main card with its new values plus its old level, experience and
 * stats. Start shows the main card and calls ViceCardMove; from there each stage starts the next
 * through iTween completion messages. The vice cards slide into a row, sprites fly from the row to
 * a fixed point, and the level-up animation plays. ResultEffect then shows a level-up or
 * experience banner and staggered old-versus-new stat lines. Xunliancard is the panel used for
 * each displayed card.
 */
using System.Collections.Generic;
using UnityEngine;

public class XunlianEffect : PageBase
{
    /// <summary>
    /// 第一个武将数据
    /// </summary>
    private OneCardInfo mainCard;
    /// <summary>
    /// Replaced by init; its order matches viceList, which FlghtMove and HuanMove index with the
    /// same i.
    /// </summary>
    public List<OneCardInfo> viceCardList = new List<OneCardInfo>();
    /// <summary>
    /// Display panels created by ViceCardMove, one per entry of viceCardList and in the same order.
    /// </summary>
    List<Xunliancard> viceList = new List<Xunliancard>();
    protected Goblin mBianKuangTex;
    /// <summary>
    /// 原始武将属性
    /// </summary>
    int CardoldAtt, CardoldDef, CardoldHp, CardoldSkillLv, CardOldLev, CardOldExp;
    Xunliancard mainCardBmg;
    int i = 0;
    GameObject wenziParent;
    /// <summary>
    /// Set by createLevelUpAnim and handed to ResultEffect, which destroys it.
    /// </summary>
    TextureAnimation m_cardLvAnim = null;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    public void init(OneCardInfo mainCard, List<OneCardInfo> viceCardLists, int att, int def, int hp, int skillLv
                  , int lev, int exp)
    {
        this.mainCard = mainCard;
        viceCardList = viceCardLists;
        CardoldAtt = att;
        CardoldDef = def;
        CardoldHp = hp;
        CardoldSkillLv = skillLv;
        CardOldLev = lev;
        CardOldExp = exp;
    }

    /// <summary>
    /// The background is placed at z 1, behind the main card at z -1.
    /// </summary>
    void Start()
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 0, 1), "QiangHua/bg", null, GBE_Anchor.MiddleCenter);

        mainCardBmg = CreatePanel<Xunliancard>(transform, new Vector3(0, -12, -1));
        mainCardBmg.Init(mainCard);
        ViceCardMove();
        // The blink callback opens a fresh XunLianPage and hands it the same main card.
        ComUICtrl.CreateBlink(this.gameObject, () =>
        {
            XunLianPage xl = this.CreatePage<XunLianPage>(true);
            xl.MainCard(mainCard);
        }, -30f, -100f);
    }

    /// <summary>
    /// Each vice card is created at x -36 + 32i inside a container offset 100 to the right, then
    /// tweened left by 28i, so it ends at -36 + 4i. For example, card 2 starts at 28 and ends at
    /// -28. Delays grow by 0.05 s per card with a fixed 0.8 s duration, so the last card finishes
    /// last.
    /// </summary>
    private void ViceCardMove()
    {
        GameObject viceCard = new GameObject("viceCard");
        viceCard.transform.parent = transform;
        viceCard.transform.localPosition = new Vector3(100, 0, 0);
        float time = 0.8f;
        float Y = -36f;
        SEManager.playSE("qianhua_move");
        for (int i = 0; i < viceCardList.Count; i++)
        {
            time = time + 0.08f - 0.006f * i;
            OneCardInfo card = viceCardList[i];
            Xunliancard viceCardBmg = CreatePanel<Xunliancard>(viceCard.transform, new Vector3(Y + 32 * i, -75, -10 + 0.9f * i));
            viceCardBmg.Init(card);
            viceCardBmg.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            viceList.Add(viceCardBmg);
            // Every card but the last moves without a callback; only the last carries the
            // completion message that starts FlghtMove. With an empty list no tween is made and
            // the sequence does not go past this point.
            if (i <= viceCardList.Count - 2)
            {
                iTween.MoveTo(viceCardBmg.gameObject, iTween.Hash("x", viceCardBmg.transform.localPosition.x - 28 * i,
                    "time", 0.8f, "delay", 0.4f + 0.05f * i));
            }
            else
            {
                iTween.MoveTo(viceCardBmg.gameObject, iTween.Hash("x", viceCardBmg.transform.localPosition.x - 28 * i,
                    "time", 0.8f, "oncomplete", "ViceCardMoveCompelete", "onCompleteTarget", this.gameObject,
                    "oncompleteparams", viceCardBmg.gameObject, "delay", 0.4f + 0.05f * i));
            }
        }
    }
    /// <summary>
    /// iTween reaches this method by its name string, so renaming it breaks the chain; the passed
    /// card object is not used.
    /// </summary>
    private void ViceCardMoveCompelete(GameObject viceobject)
    {
        FlghtMove();
    }

    /// <summary>
    /// For vice card i, a sprite starts at x -35.5 + 4i and flies to (0, 21, -2) in 0.8 s after a
    /// 0.15i s delay. Its start message destroys vice card i through DestroyCard. The last sprite
    /// has the longest delay, so it finishes last, and its completion calls HuanMove; the others
    /// only destroy themselves.
    /// </summary>
    private void FlghtMove()
    {
        for (int i = 0; i < viceCardList.Count; i++)
        {
            if (i == viceCardList.Count - 1)
            {
                Goblin fight = Goblin.CreateSimple(gameObject.transform, new Vector3(-35.5f + 4 * i, -62.5f, -2f), "QiangHua/round1", null, GBE_Anchor.MiddleCenter);
                iTween.MoveTo(fight.gameObject, iTween.Hash("position", new Vector3(0, 21, -2), "time", 0.8f, "onstart"
                    , "DestroyCard", "onstarttarget", this.gameObject, "onstartparams", viceList[i].gameObject,
                     "oncomplete", "HuanMove", "onCompleteTarget", this.gameObject, "oncompleteparams", fight.gameObject
                     , "delay", 0.15f * i));
            }
            else
            {
                Goblin fight = Goblin.CreateSimple(gameObject.transform, new Vector3(-35.5f + 4 * i, -62.5f, -2f), "QiangHua/round1", null, GBE_Anchor.MiddleCenter);
                iTween.MoveTo(fight.gameObject, iTween.Hash("position", new Vector3(0, 21, -2), "time", 0.8f, "onstart"
                     , "DestroyCard", "onstarttarget", this.gameObject, "onstartparams", viceList[i].gameObject,
                      "oncomplete", "DestroyObject", "onCompleteTarget", this.gameObject, "oncompleteparams", fight.gameObject
                      , "delay", 0.15f * i));
            }
        }
    }

    /// <summary>
    /// 武将播放百光之后删除实例化的GameObject
    /// </summary>
    /// <param name="fight"></param>
    private void DestroyObject(GameObject fight)
    {
        // Called by iTween, by name, once a flying sprite arrives.
        Destroy(fight);
    }

    /// <summary>
    /// Adds a holder under the main card, loads the fbx/baiguang prefab into it and shakes the main
    /// card by 1.5 units for 0.15 s. This runs once per vice card, so three vice cards give three
    /// flashes and shakes.
    /// </summary>
    private void BaiGuangShake()
    {
        SEManager.playSE("chaungguan_click");
        GameObject bg = new GameObject();
        bg.transform.parent = mainCardBmg.transform;
        bg.transform.localPosition = new Vector3(64.5f,-97.8f,1f);
        bg.transform.localScale = new Vector3(2f, 2f);
        GameObject baiGuang = (GameObject)Object.Instantiate(Resources.Load("fbx/baiguang", typeof(GameObject)));
        baiGuang.transform.parent = bg.transform;
        baiGuang.transform.localPosition = new Vector3(0, 15f, 0f);
        baiGuang.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
        iTween.ShakePosition(this.mainCardBmg.gameObject, new Vector3(1.5f, 1.5f, 0f), 0.15f);
    }

    /// <summary>
    /// 武将播放百光之后删除实例化的GameObject
    /// </summary>
    /// <param name="card"></param>
    private void DestroyCard(GameObject card)
    {
        // The flash plays before the null check, so it happens even when the card is already gone.
        BaiGuangShake();
        if (card != null)
        {
            Destroy(card);
            card = null;
        }
    }
    /// <summary>
    /// 删除副将和战斗的GameObject 并播放升级动画
    /// </summary>
    /// <param name="fight"></param>
    private void HuanMove(GameObject fight)
    {
        SEManager.playSE("xunlianEffect");
        for (int i = 0; i < viceCardList.Count; i++)
        {
            // Unity's overloaded null check treats destroyed objects as null, so panels that
            // DestroyCard already removed are skipped.
            if (viceList[i] != null)
            {
                Destroy(viceList[i].gameObject);
            }
        }
        Destroy(fight);
        createLevelUpAnim();
        // Scaling to (1, 1, 1) changes nothing when the page is already at that scale, so this
        // tween acts as a 0.9 s wait before ResultEffect. ResultEffect receives the level-up
        // animation so it can remove it.
        iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.8f, "oncomplete", "ResultEffect"
            , "onCompleteTarget", this.gameObject, "oncompleteparams", m_cardLvAnim.gameObject, "delay", 0.1f));
    }

    /// <summary>
    /// 删除白环并开始播放光效
    /// </summary>
    private void ResultEffect(GameObject baiHuan)
    {
        // Removes the level-up animation passed from HuanMove before adding the banner and the
        // text area.
        Destroy(baiHuan);
        LevelUp();
        Goblin textInfoBg = Goblin.CreateSimple(this.transform, gbd_comm.TextBG1,
            new Rect(0, -60, 600, 220), "InputBox", GBE_Anchor.MiddleCenter);
        textInfoBg.transform.localPosition = new Vector3(0, -65f, -3f);
        XunLianTextInfo(textInfoBg.gameObject);
    }

    private void LevelUp()//升级文字特效
    {
        AsyncTextureSprite upEffect = null;
        // A level higher than the stored old level picks the lvup banner; anything else picks
        // expup. Old 5 and new 6 shows lvup; old 5 and new 5 shows expup. Either banner starts at
        // scale 3.5, then shrinks to (1.2, 1) while moving to y 72 over 1.2 s.
        if (mainCard.Level > CardOldLev)
        {
            upEffect = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 90, -450), "QiangHua/lvup", null);
            upEffect.transform.localScale = new Vector3(3.5f, 3.5f, 1f);
        }
        else
        {
            upEffect = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 90, -450), "QiangHua/expup", null);
            upEffect.transform.localScale = new Vector3(3.5f, 3.5f, 1f);
        }
        iTween.ScaleTo(upEffect.gameObject, new Vector3(1.2f, 1f, 1f), 1.2f);
        iTween.MoveTo(upEffect.gameObject, new Vector3(0, 72, -400), 1.2f);
    }

    private void XunLianTextInfo(GameObject bg)
    {
        // A white overlay at about 22% opacity covers the text area.
        Goblin.CreateSimple(bg.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 600, 220), "comm/bg_Fang4", GBE_Anchor.MiddleCenter).SetCellColor(new Color(1, 1, 1, 0.2156863f)); ;
        wenziParent = new GameObject();
        wenziParent.transform.parent = bg.transform;
        wenziParent.transform.localPosition = new Vector3(0, -10f);
        float showTime = 0.2f;
        // Invoke calls these methods by name, 0.2 s apart: level, attack, skill, HP, defence. They
        // fill two columns. Level, attack and skill go at x -45 and y 20, 10, 0; HP and defence go
        // at x 5 and y 20, 10.
        Invoke("LevelInfo", showTime);
        Invoke("AttactInfo", showTime * 2);
        Invoke("SkillInfo", showTime * 3);
        Invoke("HPInfo", showTime * 4);
        Invoke("DefenceInfo", showTime * 5);
    }

    private void SkillInfo()
    {
        OneSkillInfo skill1 = mainCard.SkillInfo1;
        // With no first skill, the skill slot stays empty.
        if (skill1 != null)
        {
            string skillName = skill1.Name;
            ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(-45, 0F, -1f), "xunlianresult", string.Format(MLString.WUJIANG_XUNLIAN_INFO5, skill1.Name, CardoldSkillLv, mainCard.SkillLevel1), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        }
    }

    private void HPInfo()
    {
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(5, 20, -1f), "xunlianresult", string.Format(MLString.WUJIANG_XUNLIAN_INFO4, CardoldHp, mainCard.HP), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
    }

    private void DefenceInfo()
    {
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(5, 10, -1f), "xunlianresult", string.Format(MLString.WUJIANG_XUNLIAN_INFO3, CardoldDef, mainCard.Defence), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

    }

    private void AttactInfo()
    {
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(-45, 10, -1f), "xunlianresult", string.Format(MLString.WUJIANG_XUNLIAN_INFO2, CardoldAtt, mainCard.Attack), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
    }

    private void LevelInfo()
    {
        // Both levels are shown one higher than stored, so stored levels 4 and 5 are printed as 5
        // and 6.
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(-45, 20, -1f), "xunlianresult", string.Format(MLString.WUJIANG_XUNLIAN_INFO1, CardOldLev + 1, mainCard.Level + 1), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
    }

    private void CreateEffect()
    {
    }

    #region CardLevelUpAnimation
    void createLevelUpAnim()
    {
        // Kept in m_cardLvAnim so HuanMove can pass it on to ResultEffect for removal.
        m_cardLvAnim = ComUICtrl.CreateTexturesAnimation(gameObject, new Vector3(0, 17, -20.01819f), "TextureAnimations/CardLevelUp/cardLvUp", 15, 7, false, string.Empty, null, false);
        m_cardLvAnim.transform.localScale = Vector3.one * 8;
        m_cardLvAnim.SetFadeTime(0.0f);
        // ScaleFrom jumps the scale to 6 and grows it back to the 8 set above over 0.8 s.
        iTween.ScaleFrom(m_cardLvAnim.gameObject, iTween.Hash("scale", new Vector3(6, 6, 1), "time", 0.8f));
    }
    #endregion
}

/// <summary>
/// Displays one card or one equipment item. Start builds the card view when an OneCardInfo was
/// given, and otherwise the equipment view. It logs an error if neither Init overload ran before
/// Start.
/// </summary>
public class Xunliancard : MyPanelBase
{
    private OneCardInfo mainCard;
    private OneEquipInfo equipInfo;
    Equip317 mEquip;
    Card317 mCard;

    public void Init(OneCardInfo cardInfo)
    {
        mainCard = cardInfo;
    }
    public void Init(OneEquipInfo cardInfo)
    {
        equipInfo = cardInfo;
    }

    void Start()
    {
        if (mainCard != null)
        {
            CreateImagePart(); 
        }
        else if (equipInfo != null)
        {
            CreateEquipImagePart();
        }
        else
        {
            MyDebug.LogError("NO Card");
        }
    }

   private  Equip317 CreateEquipImagePart()
    {
        GameObject cardnameParent = new GameObject("kapai");
        cardnameParent.transform.parent = transform;
        mEquip = ComUICtrl.CreateComponent<Equip317>(transform, new Vector3(0f, 26.77f, -1f));
        mEquip.Init(equipInfo);
        return mEquip;
    }

    private Card317 CreateImagePart()
    {
        GameObject cardnameParent = new GameObject();
        cardnameParent.transform.parent = transform;
        cardnameParent.name = "kapai";
        // The card view is placed at z -20, where the equipment view uses -1.
        mCard = ComUICtrl.CreateComponent<Card317>(transform, new Vector3(0f, 26.77f, -20f));
        mCard.Init(mainCard,true);
        return mCard;
    }

    /// <summary>
    /// Lays num stars 5.4696 units apart from x -28.61 on the equipment view, each starting at 0.1
    /// scale; mEquip must already exist. t is passed as the duration before t += 0.1i updates it
    /// for the delay. For the first four stars, duration and delay come out as 0/0, 0/0.1, 0.1/0.3
    /// and 0.3/0.6.
    /// </summary>
    private void CreatStar(int num)
    {
        if (num > 0)
        {
            float x = -28.61352f;
            float t = 0;
            for (int i = 0; i < num; i++)
            {
                Vector3 PosV3 = new Vector3(x, -32.01195f, -0.1f);
                Goblin obj = Goblin.CreateSimple(mEquip.transform, PosV3, "comm/Star");
                obj.gameObject.AddComponent<LocalScaleChange>();
                obj.transform.localScale = Vector3.one * 0.1f;
                TipAnimation(obj.gameObject, t, t += 0.1f * i);
                x += 5.4696f;
            }
        }
    }

    private void CreatCombinationInfo(int _comN)
    {
        float x = 12.06293f;
        for (int i = 0; i < GameDataMng.GameInfo.ComNMax; i++)
        {
            Vector3 PosV3 = new Vector3(x, -27.3983f, -0.1f);
            int j = i;
            float t = 0.5f;
            Goblin rightOrLeft = null;
            // Slots numbered up to _comN get the filled sprite with a z_A_ number and a pop-in
            // tween; the rest get the empty sprite with a z_P_ number. With _comN 2 and ComNMax 4,
            // slots 1 and 2 are filled and 3 and 4 are empty. t restarts at 0.5 on each pass, so
            // slot i's tween lasts 0.5 s after a 0.5 + 0.1i s delay.
            if (j + 1 <= _comN)
            {
                rightOrLeft = Goblin.Create(mEquip.transform, "comm/CombinationN_2", PosV3, gbd_comm.Zi);
                rightOrLeft.SetCellTexture("comm/CombinationN_2", 0, 0, 0.5f);
                rightOrLeft.SetCellTexture("comm/z_A_" + (j + 1), 1, 0, 0.5f);
                rightOrLeft.transform.localScale = Vector3.one * 0.1f;
                TipAnimation(rightOrLeft.gameObject, t, t += 0.1f * i);
            }
            else
            {
                rightOrLeft = Goblin.Create(mEquip.transform, "comm/CombinationN_1", PosV3, gbd_comm.Zi);
                rightOrLeft.SetCellTexture("comm/z_P_" + (j + 1), 1, 0, 0.5f);
            }

            rightOrLeft.transform.localScale = new Vector3(0.9114078f, 0.9114078f, 1f);
            // Slots are spaced 5.48453 units apart, starting at x 12.06.
            x += 5.48453f;
        }
    }

    private void TipAnimation(GameObject obj, float runTime, float delayVal)
    {
        // Scales x and y to 1 with an expo ease in and out, over runTime, after delayVal.
        iTween.ScaleTo(obj.gameObject, iTween.Hash("y", 1, "x", 1, "time", runTime, "EaseType", iTween.EaseType.easeInOutExpo, "LoopType", iTween.LoopType.none, "delay", delayVal));
    }


}
