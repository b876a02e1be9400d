/*
 * Builds and refreshes the top player bar: nickname, currencies, level, experience, energy and
 * fight-count readouts with fill bars, refill countdowns and a VIP marker. Start builds the
 * widgets under a child object. Update then calls GetServerData every frame. That method redraws
 * everything when the shared user-info change counter reports a change, and otherwise touches only
 * energy and fight count. Each full refresh recomputes combat power through CalculateZhanDouli,
 * which combines per-card stats from the textBase helper, arm-type talent bonuses from ConfirmArms
 * and worn equipment, then pops a floating number for any rise or fall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Publishes itself through the static Inst while alive. CalculateZhanDouli needs textBase, which
/// exists only after Start has run.
/// </summary>
public class cMainPlayerInfo : UIPanel
{
    /// <summary>
    /// Combat power from the latest full refresh; stays 0 until the first one.
    /// </summary>
    public int zhanLi;
    /// <summary>
    /// Combat power before the latest recalculation. A value of 0 means no earlier result, which
    /// suppresses the rise popup.
    /// </summary>
    public int zhanli_temp;
    /// <summary>
    /// New minus old combat power: positive shows the buff number, negative the debuff number, zero
    /// shows nothing.
    /// </summary>
    public int zhanli_minus;
    /// <summary>
    /// Card share computed from original attribute values only; CalculateZhanDouli fills it but
    /// does not add it to its returned total.
    /// </summary>
    public float zhanLi_Card;
    /// <summary>
    /// Worn-equipment share, already included in the returned total.
    /// </summary>
    public float zhanLi_Equip;
    /// <summary>
    /// Sum of the three arm-type talent bonuses from ConfirmArms.
    /// </summary>
    public float zhanLi_Other;
    public static cMainPlayerInfo Inst = null;
    private ImageProgressBar ExpProgress;
    /// <summary>
    /// Container for every widget, so SetShowLevel can hide the content while the panel itself
    /// stays active.
    /// </summary>
    private GameObject m_mainGO;
    /// <summary>
    /// Last position passed to SetShowLevel; calls made before the panel starts only store it here.
    /// </summary>
    private int m_curTopY;

    /// <summary>
    /// Attribute-summing helper; ReSetBingFaXiaoGuo is called after each of its sums in this class.
    /// </summary>
    private cCardGroupListTextBase textBase;

    public override void Start()
    {
        base.Start();
        Inst = this;
        // Widgets must exist before SetShowLevel touches m_mainGO.
        CreatTextInfo();
        // Forced because m_curTopY already equals the argument, so an unforced call would return
        // at once; this applies a position stored before start.
        SetShowLevel(m_curTopY, true);

        textBase = ComUICtrl.CreateComponent<cCardGroupListTextBase>(transform, Vector3.zero);
    }
    
    /// <summary>
    /// Three bands of topy: 480 and above hides the whole panel, 445 to 479 shows the panel without
    /// its content, below 445 shows both. Example: 450 leaves the panel active but m_mainGO hidden.
    /// </summary>
    public void SetShowLevel(int topy, bool bForce = false)
    {
        if (m_curTopY == topy && !bForce)
            return;

        m_curTopY = topy;
        // Before start, m_mainGO does not exist yet, so only the value is kept.
        if (!m_started)
            return;
        if (topy >= 480)
        {
            if(gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
        else if (topy >= 445)
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            if (m_mainGO.activeSelf)
            {
                m_mainGO.SetActive(false);
            }
        }
        else
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            if (!m_mainGO.activeSelf)
            {
                m_mainGO.SetActive(true);
            }
        }
    }
    protected void OnDestroy()
    {
        // Clears the static handle so it does not keep pointing at a destroyed panel.
        Inst = null;
    }
    protected void Update()
    {
        // Countdown texts are rewritten every frame; the heavier refresh waits on the change
        // counter.
        GetServerData();
    }

    private SpriteText nickName;
    private SpriteText yuanBaoText;
    private SpriteText yinLiangText;

    //等级 //经验值
    private DJText expText;
    private DJText levelText;
    private DJText tiLiText;
    private DJText taofaLingText;

    private DJText vipText;

    private Goblin expBar;
    private Goblin tiLiBar;
    private Goblin taofaLingBar;

    void CreatTextInfo()
    {
        // Every widget hangs under this object, directly or through bgBtn.
        m_mainGO = new GameObject("maininfo");
        m_mainGO.transform.parent = gameObject.transform;
        m_mainGO.transform.localPosition = new Vector3(0f,0f,-200f);
        // Background button that parents all texts and icons; tapping it calls
        // MainMenuMeths.SetBtnZiLiao.
        bgBtn = ComUICtrl.CreateImageButton(m_mainGO,
           new Vector3(0f, 86.81862f, 1f), "CommonBg/topBg", ()=> { MainMenuMeths.Inst.SetBtnZiLiao(); }, string.Empty,
           SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        bgBtn.UseDefaultEffect = false;
        // line1 is the row of currency texts, line3 the row of stat readouts.
        float line1 = 4.017639f;
        float line3 = -6.8253f;
        float z = -1f;
        //昵称 //元宝 //金钱
        nickName = ComUICtrl.CreatText(bgBtn.gameObject,
            new Vector3(-39.8332f, 4.401321f, z), "NickName", GameDataMng.UserInfo.NickName, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Left);
        yuanBaoText = ComUICtrl.CreatText(bgBtn.gameObject,
            new Vector3(17f, line1, z), "YuanBao", string.Empty);
        ComUICtrl.CreateTexButton(bgBtn.gameObject, new Vector3(29, line1 + 0.2f, z - 1f),
            () => { MainMenuMeths.CreateRechargePanel(); }, string.Empty, "CommonBtnUI/botton_add",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        yinLiangText = ComUICtrl.CreatText(bgBtn.gameObject,
            new Vector3(50f, line1, z), "JinQian", string.Empty);

        levelText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(-57.70737f, -5.540359f, z),
            "DengJi", string.Empty, Color.white, FontSize.MID);

        expText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(-34.64269f, line3, z),
            "ExpValue", string.Empty, Color.white, FontSize.None);
        tiLiText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(8.2118f, line3, z),
            "TiLi", string.Empty, Color.white, FontSize.None);
        Goblin.CreateSimple(bgBtn.transform, new Vector3(-8.995083f, -6.005287f, z), "MainPageInfo/top_ico_ti", null, GBE_Anchor.MiddleLeft);

        taofaLingText = ComUICtrl.CreateTextDJ(bgBtn.gameObject, new Vector3(46.5742f, line3, z),
            "taofaling", string.Empty, Color.white, FontSize.None);
        Goblin.CreateSimple(bgBtn.transform, new Vector3(29.39054f, -5.739388f, z), "MainPageInfo/top_ico_ling", null, GBE_Anchor.MiddleLeft);

        // Bars are created and sized here from current values; later calls reuse the same sprites
        // and only resize them.
        createExpBar(bgBtn, z);
        CreateTiLiBar(bgBtn, z);
        CreateTaoFaLingBar(bgBtn, z);
        // When VIP is disabled, a fixed icon and label replace the marker and vipText stays null.
        // GetServerData checks for that before writing to it.
        if (GameConfig.DisableVIP())
        {
            Goblin.CreateSimple(bgBtn.transform, new Vector3(-51.75206f, 4.1036f, -1), "MainPageInfo/vip_ico", null, GBE_Anchor.MiddleLeft);
            ComUICtrl.CreatText(bgBtn.gameObject, new Vector3(-51.75206f, 4.1036f, -2), "nickname", 
                MLString.NI_CHENG, Color.white, FontSize.MID);
        }
        else
        {
            vipText = ComUICtrl.createVipMarker(bgBtn.gameObject, new Vector3(-51.75206f, 4.1036f, -1));
        }

        // userinfo_change is static and passed by reference, so this call and the decrement after
        // it set the counter that GetServerData checks first.
        GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change);
        userinfo_change--;
        TiLi_timeText = ComUICtrl.CreatText(bgBtn.gameObject, new Vector3(8.21187f, -2.455f, z), "TiLi_time", string.Empty, Color.gray, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 130);
        TiLi_timeText.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        // Starts empty when the timer is negative; from the first Update on, GetServerData
        // overwrites it from FightNumNextUpdateTimer.
        JunLing_timeText = ComUICtrl.CreatText(bgBtn.gameObject, new Vector3(46.5742f, -2.455f, z), "JunLing_time", 
            GameDataMng.UserInfo.AttackNumNextUpdateTimer < 0 ? string.Empty : ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.AttackNumNextUpdateTimer) , Color.gray, FontSize.None, 
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 30);
        JunLing_timeText.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
    }
    /// <summary>
    /// Fill is Exp over the level's ExpMax from the level table, capped at 1, times the sprite
    /// cell's width. Example: Exp 250 of 1000 gives a quarter-width bar; Exp above ExpMax is drawn
    /// full.
    /// </summary>
    void createExpBar(ImageButton bgBtn, float z)
    {
        // Created only on the first call; each later call just re-crops the existing sprite.
        if (expBar == null)
        {
            expBar = Goblin.CreateSimple(bgBtn.transform, new Vector3(-34.24485f, -7.329956f, z), "MainPageInfo/bar_blue", null, GBE_Anchor.MiddleLeft);
        }
        Rect rc = expBar.M_GBInfo.Cells[0].SrcRect;
        rc.width = Math.Min(((float)GameDataMng.UserInfo.Exp)/GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax, 1)*rc.width;
        expBar.SetCellUVRect(rc);
    }
    /// <summary>
    /// Same cropping with Energy over EnergyMax: 30 of 60 shows half the bar.
    /// </summary>
    void CreateTiLiBar(ImageButton bgBtn, float z)
    {
        if (tiLiBar == null)
        {
            tiLiBar = Goblin.CreateSimple(bgBtn.transform, new Vector3(8.66319f, -7.379517f, z), "MainPageInfo/bar_yellow", null, GBE_Anchor.MiddleLeft);
        }
        Rect rc = tiLiBar.M_GBInfo.Cells[0].SrcRect;
        rc.width = Math.Min(((float)GameDataMng.UserInfo.Energy)/GameDataMng.UserInfo.EnergyMax, 1)*rc.width;
        tiLiBar.SetCellUVRect(rc);
    }

    /// <summary>
    /// Same cropping with FightNum over FightNumMax.
    /// </summary>
    void CreateTaoFaLingBar(ImageButton bgBtn, float z)
    {
        if (taofaLingBar == null)
        {
            taofaLingBar = Goblin.CreateSimple(bgBtn.transform, new Vector3(46.65688f, -6.853302f, z), "MainPageInfo/bar_red", null, GBE_Anchor.MiddleLeft);
        }
        Rect rc = taofaLingBar.M_GBInfo.Cells[0].SrcRect;
        rc.width = Math.Min(((float)GameDataMng.UserInfo.FightNum)/GameDataMng.UserInfo.FightNumMax, 1)*rc.width;
        taofaLingBar.SetCellUVRect(rc);
    }

    private SpriteText TiLi_timeText;
    private SpriteText JunLing_timeText;

    public void GetServerData()
    {
        // Nothing is drawn while user data is not loaded.
        if (GameDataMng.UserInfo == null) return;
        // A timer of zero or below blanks its countdown; otherwise ChangeTimeForm formats it.
        if (GameDataMng.UserInfo.EnergyNextUpdateTimer > 0)
        {
            TiLi_timeText.Text = ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.EnergyNextUpdateTimer);
        }
        else
        {
            TiLi_timeText.Text = string.Empty;
        }
        if (GameDataMng.UserInfo.FightNumNextUpdateTimer > 0)
        {
            JunLing_timeText.Text = ChangeTimeForm.SetTimeInfo(GameDataMng.UserInfo.FightNumNextUpdateTimer);
        }
        else
        {
            JunLing_timeText.Text = string.Empty;
        }
        // Full refresh only when the counter reports a change; the else branch catches energy and
        // fight count moving without one.
        if (GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
        {
            nickName.Text = GameDataMng.UserInfo.NickName;
            yinLiangText.Text = GameDataMng.UserInfo.Gold.ToString();
            yuanBaoText.Text = GameDataMng.UserInfo.YuanBao.ToString();

            levelText.Text = GameDataMng.UserInfo.Level.ToString();
			// z of -1 matches the depth the bars were built with.
			createExpBar(bgBtn, -1);
            int exp = GameDataMng.UserInfo.Exp;
            int expmax = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
            expText.Text = exp + "/" + expmax;

            tiLiText.Text = GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax;
            CreateTiLiBar(bgBtn, -1);

            taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;
            CreateTaoFaLingBar(bgBtn, -1);

            // Saved before recalculating, so that 1200 followed by 1250 gives zhanli_minus 50.
            zhanli_temp = zhanLi;//计算战力差值

            zhanLi = CalculateZhanDouli();

            zhanli_minus = zhanLi - zhanli_temp;

            // zhanli_temp != 0 keeps the first calculation, which rises from 0, from popping a
            // number. Both popups also need ZhenRongPage.topBg to exist; decreases skip the zero
            // test.
            if (zhanli_minus > 0 && zhanli_temp != 0 && ZhenRongPage.topBg)
            {
                string zlje = "j" + zhanli_minus.ToString();
                // Parented to the page root rather than this panel, so hiding this bar does not
                // hide the popup.
                _activeNumber = ComUICtrl.CreateNumSprite(PagesRoot.instance.gameObject, new Vector3(10f, 30f, -1f), "ImageNum/BuffNum", 25, NumberSprite.Align.Right);
                _activeNumber.SetNumber("l " + zlje);
                _activeNumber.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                // Slides from the given position toward where it was created over 2 seconds, but
                // is destroyed after 1.5 seconds, before the move ends.
                iTween.MoveFrom(_activeNumber.gameObject, new Vector3(10, -25f, -1f), 2.0f);
                UnityEngine.Object.Destroy(_activeNumber.gameObject, 1.5f);
            }
            if (zhanli_minus < 0 && ZhenRongPage.topBg)
            {
                string zljess ="j"+ Mathf.Abs(zhanli_minus).ToString();
                _activeNumber = ComUICtrl.CreateNumSprite(PagesRoot.instance.gameObject, new Vector3(10f, 30f, -1f), "ImageNum/DebuffNum", 25, NumberSprite.Align.Right);
                _activeNumber.SetNumber("l " + zljess);
                _activeNumber.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                iTween.MoveFrom(_activeNumber.gameObject, new Vector3(10, -25f, -1f), 2.0f);
                UnityEngine.Object.Destroy(_activeNumber.gameObject, 1.5f);
            }

            // Vip above 0 shows "VIP" and the level; otherwise MLString.KAI_QI comes after "VIP"
            // for Korean and before it for other languages.
            if (GameDataMng.UserInfo.Vip > 0)
            {
                if (vipText != null)
                {
                    vipText.Text = "VIP "+GameDataMng.UserInfo.Vip;
                }

            }
            else
            {
                if (vipText != null)
                {
                    if (GameConfig.Language == LanguageType.KR)
                    {
                        vipText.Text = "VIP " + MLString.KAI_QI;
                    }
                    else
                    {
                        vipText.Text = MLString.KAI_QI + " VIP";
                    }

                }
            }
            // Remembered so the else branch can detect energy changes that arrive without the
            // counter.
            lastTiLi = GameDataMng.UserInfo.Energy;
            lastTaoFaLing = GameDataMng.UserInfo.TaofaHuifu;
        }
        else
        {
            // Only energy and fight count are redrawn here; other readouts wait for the next full
            // refresh.
            if (lastTiLi != GameDataMng.UserInfo.Energy)
            {
                tiLiText.Text = GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax;
                CreateTiLiBar(bgBtn, -1);
                lastTiLi = GameDataMng.UserInfo.Energy;
            }
            if (lastTaoFaLing != GameDataMng.UserInfo.FightNum)
            {
                taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;
                CreateTaoFaLingBar(bgBtn, -1);
                lastTaoFaLing = GameDataMng.UserInfo.FightNum;
            }
        }
    }
    private int lastTiLi = 0;
    private int lastTaoFaLing = 0;
    /// <summary>
    /// Returns combat power truncated to int. Each group card's attack, defence and HP are
    /// weighted, averaged and scaled by the team's total first-skill level. Worn equipment and
    /// arm-type bonuses are then added. The three parts are also left in zhanLi_Card, zhanLi_Equip
    /// and zhanLi_Other.
    /// </summary>
    private int CalculateZhanDouli()
    {
        // Reset on each call, since the later steps accumulate with +=.
        zhanLi_Equip = 0;
        zhanLi_Other = 0;
        zhanLi_Card = 0;

        float zhanli = 0;
        float skillSum = 0;

        // Refreshes ZhenRongPage.GroupCards before both the card step and the equipment step read
        // it.
        ZhenRongPage.GetGroupCards();
        
        List<int > cardgroup = new List<int >();

        foreach (KeyValuePair<int, OneCardInfo> kp in ZhenRongPage.GroupCards)
        {
            OneCardInfo cardinfo = kp.Value;
            if (cardinfo != null)
            {
                cardgroup.Add(kp.Value.ID);
            }
            else
            {
                // Empty slots become 0 in cardgroup.
                cardgroup.Add(0);
            }
        }


        List<int> cards = new List<int>();

        foreach (int i in cardgroup)
        {
            // Only slots that are not NoCardID reach the lookup in UserInfo.cards.
            if (i == OneCardInfo.NoCardID) continue;

            OneCardInfo card = GameDataMng.UserInfo.cards[i];

            // skillSum covers the whole group and is complete before the per-card loop, so every
            // card gets the same multiplier. Example: skill levels 10 and 15 give 1.25.
            skillSum += card.SkillLevel1;
            cards.Add(i);
        }

        // Each call adds only when the group holds cards of that arm type.
        zhanLi_Other += ConfirmArms(cards, CardArmType.BU);
        zhanLi_Other += ConfirmArms(cards, CardArmType.CESHI);
        zhanLi_Other += ConfirmArms(cards, CardArmType.GONG);

        // Each card is measured alone through a one-element list.
        for (int i = 0; i < cards.Count; i++)
        {
            List<int> cardTmp = new List<int>();
            cardTmp.Add(cards[i]);
            float attr = 0;
            float attr1 = 0;
            int value = 0;
            int maxValue = 0;
            int orgValue = 0;

            // For each stat, the bonus-inclusive value divided by the card's full stat from
            // GetMaxPureAttr scales the original value. Example: value 120, maxValue 100 and
            // orgValue 80 give 96.
            value = textBase.getAttrSum(cardTmp, "AttackAndAdd");
            maxValue = GetMaxPureAttr(cardTmp, "AttackAndAdd");
            orgValue =textBase.getOrgAttrSum(cardTmp, "AttackAndAdd");

            attr += (value*1f) / maxValue * orgValue;//旧算法，没有入库，单个武魂的攻击力
            attr1 += (orgValue * 1f) / maxValue * orgValue;//新算法，入库，单个武魂攻击力
            textBase.ReSetBingFaXiaoGuo();//重置，以能得到武魂未开启系别战斗力加成的数值。

            value = textBase.getAttrSum(cardTmp, "DefenceAndAdd");
            maxValue = GetMaxPureAttr(cardTmp, "DefenceAndAdd");
            orgValue = textBase.getOrgAttrSum(cardTmp, "DefenceAndAdd");

            attr += (value * 1f) / maxValue * orgValue;
            attr1 += (orgValue * 1f) / maxValue * orgValue;
            textBase.ReSetBingFaXiaoGuo();
            
            value = textBase.getAttrSum(cardTmp, "HPAndAdd");
            maxValue = GetMaxPureAttr(cardTmp, "HPAndAdd");
            orgValue = textBase.getOrgAttrSum(cardTmp, "HPAndAdd");
            
            attr += (value * 1f) / maxValue * orgValue;
            attr1 += (orgValue * 1f) / maxValue * orgValue;
            
            textBase.ReSetBingFaXiaoGuo();

            // Dividing by 3 averages the three stats. Example: attr1 300 with skillSum 25 adds 300
            // × 1.25 / 3 = 125.
            zhanLi_Card += attr1 * (1 + skillSum / 100f) / 3f;
            
            // The returned total grows from attr, not attr1.
            zhanli += attr * (1 + skillSum / 100f) / 3f;
        }

        // A piece counts only when its EquipCard is one of the current group's cards.
        List<OneEquipInfo> eList = new List<OneEquipInfo>();
        foreach (KeyValuePair<int, OneEquipInfo> kp in GameDataMng.UserInfo.userEquip)
        {
            OneEquipInfo oneEquip = kp.Value;
            if (oneEquip.EquipCard != null)
            {
                if (ZhenRongPage.GroupCards.ContainsValue(oneEquip.EquipCard))
                {
                    eList.Add(oneEquip);//穿着的装备
                }
            }
        }

        float equipattr = 0;
        int allprecise = 0;    //武魂身上所有装备精炼系数
        for (int i = 0; i < eList.Count; i++)
        {
            equipattr += (float)eList[i].Attribute;    //每件装备的攻防血：数值
            allprecise += eList[i].SkillLevel;   //这个武魂身上装备的精炼之和
        }

        // Each refinement level adds 5 percent; allprecise*5 stays an integer until the division
        // by 100f. Example: attributes summing to 300 with a refinement total of 4 give 300 × 1.2
        // / 3 = 120.
        zhanLi_Equip = (equipattr* (1 + allprecise * 5 / 100f)) / 3f;

        zhanli += zhanLi_Equip + zhanLi_Other;

        // The cast truncates toward zero.
        return (int)zhanli;
    }

    /// <summary>
    /// Returns one arm type's talent bonus, or 0 when no listed card has that type. The type's
    /// attribute sum is scaled by two talent values read under fixed keys; a missing key leaves its
    /// value at 0. Example with talents 10 and 4: two cards give (10 + 1.5 × 4) / 100 = 0.16, four
    /// cards give 0.75 × 14 / 100 = 0.105.
    /// </summary>
    float ConfirmArms(List<int> list, CardArmType bingZhong)
    {
        float zhanli = 0;
        List<int> list_temp = new List<int>();
        foreach (int i in list)
        {
            OneCardInfo card = GameDataMng.UserInfo.cards[i];
            // The arm type comes from the CardArm table via the card's ArmsID.
            if (GameDataMng.GameInfo.CardArm[card.ArmsID].AID == bingZhong)
            {
                list_temp.Add(i);//分系别单独计算
            }
        }

        if (list_temp.Count > 0)
        {
                string str = string.Empty;
                int bufftalent1 = 0;
                int bufftalent2 = 0;

                switch (bingZhong)
                {
                    case CardArmType.BU:
                        {
                            str = "DefenceAndAdd";
                            GameDataMng.UserInfo.Talents.TryGetValue(4, out bufftalent1);//战力加成值
                            GameDataMng.UserInfo.Talents.TryGetValue(7, out bufftalent2);
                        }
                        break;
                    case CardArmType.GONG:
                        {
                            str = "AttackAndAdd";
                            GameDataMng.UserInfo.Talents.TryGetValue(5, out bufftalent1);
                            GameDataMng.UserInfo.Talents.TryGetValue(8, out bufftalent2);
                        }
                        break;
                    case CardArmType.CESHI:
                        {
                            str = "AttackAndAdd";
                            GameDataMng.UserInfo.Talents.TryGetValue(6, out bufftalent1);
                            GameDataMng.UserInfo.Talents.TryGetValue(9, out bufftalent2);
                        }
                        break;
                    default:
                        MyDebug.LogError("Cuo wu de bingZhong");
                        break;
                }

                // Summed over all cards of this type together, bonuses included.
                zhanli = textBase.getAttrSum(list_temp, str);
                textBase.ReSetBingFaXiaoGuo();//重置除去系别影响的战力
                if (list_temp.Count >= 3)
                {
                    zhanli *= (3f / list_temp.Count) * (bufftalent2 + bufftalent1)/100;
                }
                else
                {
                    zhanli *= (bufftalent1 + ((3f / list_temp.Count) * bufftalent2))/100;
                }
        }
        return zhanli;
    }

    /// <summary>
    /// Sums the full stat named by attrName over the list. ID 0 is skipped, and an unrecognised
    /// name gives 0.
    /// </summary>
    int GetMaxPureAttr(List<int> cards, string attrName)
    {
        int re = 0;

        cards.ForEach(
            (int id) =>
            {
                if (id != 0)
                {
                    OneCardInfo card = GameDataMng.UserInfo.cards[id];
                    if (attrName == "AttackAndAdd")
                    {
                        re += card.AttackAll;
                    }
                    else if (attrName == "DefenceAndAdd")
                    {
                        re += card.DefenceAll;
                    }
                    else if (attrName == "HPAndAdd")
                    {
                        re += card.HPAll;
                    }
                }
            }
        );

        return re;
    }

    private ImageButton bgBtn;
    /// <summary>
    /// Exposes the background button so other code can reach it.
    /// </summary>
    public ImageButton getMainPlayerInfoBtn()
    {
        return bgBtn;
    }


    /// <summary>
    /// Holds only the latest popup; earlier popups still expire on their own timers.
    /// </summary>
    private NumberSprite _activeNumber;

    /// <summary>
    /// Static, so it is shared by every instance; GetServerData passes it by reference to
    /// UserInfo.CheckValueChanged.
    /// </summary>
    public static int userinfo_change = 0;

}
