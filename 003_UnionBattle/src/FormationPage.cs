/*
 * Drives the formation page, where the player arranges cards on a 3×3 grid and sees which lineup
 * effects the arrangement meets. Awake builds a card detail panel, two summary labels, the
 * effect-list and confirm buttons, and the JiuGongGe grid, and hands the grid two callbacks: one
 * for card selection and one for refreshing the summary after each rearrangement. FenXiZhenXing
 * checks every configured lineup effect against a slot range, using a checker chosen by
 * AnalyseLineupEffectType, and sorts the effect keys into three lists. GetBingFaXiaoGuoJieGuo sums
 * the met effects into a percentage string. OnOK sends the met keys and the slot order to the
 * server and closes the page when the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

public class FormationPage : PageBase
{
    
    /// <summary>
    /// The grid panel created in Awake; its current arrangement feeds the effect-list page and the
    /// confirm request.
    /// </summary>
    JiuGongGe jiuGongGe;
    SpriteText battleMan;
    SpriteText zhanLi;
    SpriteText shenJia;
    FormationPageItem2 selectCardInfoPanel;
    ImageButton bingFaXiaoGuoBtn;
    SpriteText bingFaShu;
    SpriteText effect;

    /// <summary>
    /// Signature shared by every lineup checker: slots from hangMin (inclusive) to hangMax
    /// (exclusive) are scanned in gridsCardsInfo, whose keys are slot indices 0..8, and the result
    /// says whether the effect's condition is met.
    /// </summary>
    public delegate bool AnalyseParams(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo);

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    /// <summary>
    /// Order matters here: selectCardInfoPanel, bingFaShu and effect must exist before
    /// setBingFaXiaoGuo runs further down, because that call writes to all three.
    /// </summary>
    protected void Awake()
    {
        //创建到最上层
        GameObject SelectCard = new GameObject("CardItem");
        SelectCard.transform.parent = gameObject.transform;
        SelectCard.transform.localPosition = Vector3.up * 67.88606F;
        selectCardInfoPanel = SelectCard.AddComponent<FormationPageItem2>();
        Goblin goblin = Goblin.CreateSimple(transform, new Vector3(0, 40.54738F), "CommonBg/tiaotiao_bg");

        // Per-language layout tweaks: VN widens the label offsets and sets effect's line spacing,
        // EN moves both labels out to ±66 after they are created, and TH uses 31 instead of 30 for
        // the button's text argument.
        float left = -60;
        float right = 60;

        if(GameConfig.Language == LanguageType.VN)
        {
            left = -63.21F;
            right = 63.21F;
        }

        bingFaShu = ComUICtrl.CreatText(goblin.gameObject, new Vector3(left, 0, -1), "BingFaShu", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
        effect = ComUICtrl.CreatText(goblin.gameObject, new Vector3(right, 0, -1), "BingFaShu", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        if(GameConfig.Language == LanguageType.EN)
        {
            bingFaShu.transform.localPosition = new Vector3(-66, 0, -1);
            effect.transform.localPosition = new Vector3(66, 0, -1);
        }

        if (GameConfig.Language == LanguageType.VN)
        {
            effect.SetLineSpacing(1f);
        }

        int offset = 30;
        if(GameConfig.Language == LanguageType.TH)
        {
            offset = 31;
        }
        bingFaXiaoGuoBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-40, -58.80954F, -20), DoBingFaXiaoGuoBtn, MLString.BING_FA_XIAO_GUO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None, offset).Btn;

        // The first summary uses ZhenRongPage's grid data, because the JiuGongGe panel is not
        // created until below; later refreshes come from the grid's own callback.
        string bingFaXiaoGuoJiaCheng1 = string.Format(MLString.BING_FA_SHU, FenXiZhenXing(ZhenRongPage.GetGridsInfo())[bingFaZhuangTaiType.YiDaCheng].Count.ToString());
        
        setBingFaXiaoGuo(ZhenRongPage.GetGridsInfo(), bingFaXiaoGuoJiaCheng1);
        TexButton queRenBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -58.80954F, -20), OnOK, MLString.QUE_REN_ZHEN_XING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None,30);
        if (GameConfig.Language == LanguageType.TH)
        {
            queRenBtn.spriteText.st.SetLineSpacing(0.75f);
            queRenBtn.spriteText.st1.SetLineSpacing(0.75f);
        }
        //战斗方队
        jiuGongGe = MyPanelBase.CreatePanel<JiuGongGe>(transform, Vector3.down * 10);
        // The callbacks are set right after creation. The grid's endDrag, which its Start calls,
        // refreshes the summary only when setBingFaXiaoGuo is non-null.
        jiuGongGe.init(setSelectCard, setBingFaXiaoGuo);
        //标题
        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHEN_XING, string.Empty, null, MLString.FAN_HUI, () =>
        {
            MainMenuMeths.Inst.SetBtnCardGroup();
            DestroySelf();
        }, FontSize.TITLE);
    }

    /// <summary>
    /// Called by the grid whenever the selected slot changes; an empty slot reports NoCardID and
    /// leaves the detail panel showing the previous card.
    /// </summary>
    private void setSelectCard(int cardID)
    {
        if (cardID != OneCardInfo.NoCardID)
        {
            selectCardInfoPanel.Init(GameDataMng.UserInfo.cards[cardID]);
        }
    }

    /// <summary>
    /// 兵法效果的刷新方法
    /// </summary>
    /// <param name="GridsInfo">九宫格数据</param>
    /// <param name="bingFaXiaoGuoBtnName">兵法效果按钮名称</param>
    void setBingFaXiaoGuo(Dictionary<int, OneCardInfo> GridsInfo, string bingFaXiaoGuoBtnName)
    {
        // Pushes the arrangement to the detail panel, shows the ready-made count text, and then
        // runs FenXiZhenXing again inside GetBingFaXiaoGuoJieGuo to build the bonus line.
        selectCardInfoPanel.SetBingFaXiaoGuoJiaCheng(GridsInfo);
        bingFaShu.Text = bingFaXiaoGuoBtnName;
        effect.Text = string.Format(MLString.XIAO_GUO_2, GetBingFaXiaoGuoJieGuo(GridsInfo));
    }

    /// <summary>
    /// 兵法效果的按钮
    /// </summary>
    void DoBingFaXiaoGuoBtn()
    {
        BingFaXiaoGuoPage page = PagesRoot.CreatePage<BingFaXiaoGuoPage>(false);
        // The effect page gets a new snapshot taken when the button is pressed, so later drags do
        // not change what it shows.
        page.SetData(jiuGongGe.GetGridsInfo());
    }

    /// <summary>
    /// 设置布阵
    /// </summary>
    void OnOK()
    {

        // Only the keys of effects met by the current arrangement are sent, together with
        // getResultIndexs, which maps each card's CardIndex to the slot it now occupies.
        string cardsStr = WebRequest.getArrayString(FenXiZhenXing(jiuGongGe.GetGridsInfo())[bingFaZhuangTaiType.YiDaCheng].ToArray());
        WebRequestHelper.ZhenxingEditorConfirm(cardsStr, WebRequest.getArrayString(jiuGongGe.getResultIndexs()), OnOkCallBack);
        
    }

    /// <summary>
    /// 设置布阵的回调
    /// </summary>
    /// <param name="msg"></param>
    void OnOkCallBack(JsonData msg)
    {
        // The server reply is not inspected; any callback switches to the card-group menu and
        // destroys this page.
        MainMenuMeths.Inst.SetBtnCardGroup();
        DestroySelf();
    }

    /// <summary>
    /// Maps an effect type to its checker; an unknown type logs an error and returns null.
    /// </summary>
    public static AnalyseParams AnalyseLineupEffectType(LineupEffectType type)
    {
        switch (type)
        {
            case LineupEffectType.BingZhong:
                return FenXiBingZhong;
            case LineupEffectType.ShuXing:
                return FenXiShuXing;
            case LineupEffectType.ID:
                return FenXiID;
            case LineupEffectType.ZhuJiang:
                return FenXiZhuJiang;
            default:
                MyDebug.LogError("Wrong LineupEffectType");
                return null;
        }
    }
    /// <summary>
    /// 返回一个字典，可以返回整个布阵中的某些武将是否生效。
    /// key：1：已达成，2：曾经达成，3：未达成
    /// </summary>
    /// <param name="gridsCardsInfo"></param>
    /// <returns></returns>
    public static Dictionary<bingFaZhuangTaiType, List<int>> FenXiZhenXing(Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        // Each configured effect ends up in exactly one list. It goes to YiDaCheng if its checker
        // passes for its Site range; otherwise it goes to CengJingDaCheng if
        // UserInfo.LineupTriggered contains its key, and to WeiDaCheng if not.
        Dictionary<bingFaZhuangTaiType, List<int>> result = new Dictionary<bingFaZhuangTaiType, List<int>>();
        List<int> yiDaChengList = new List<int>();
        List<int> CengJingDaChengList = new List<int>();
        List<int> WeiDaChengList = new List<int>();
        result.Clear();
        yiDaChengList.Clear();
        CengJingDaChengList.Clear();
        WeiDaChengList.Clear();
        foreach (var ii in GameDataMng.GameInfo.LineupEffect)
        {
            AnalyseParams Method = AnalyseLineupEffectType(ii.Value.Type);
            // Slot index is row*3+column with row 0 first, so 0..3 covers slots 0-2, 3..6 covers
            // slots 3-5, 6..9 covers slots 6-8, and 0..9 covers the whole grid.
            switch (ii.Value.Site)
            {
                case SiteTyep.QuanJun:      //全体：九宫格范围
                    if (Method(0, 9, ii.Value, gridsCardsInfo))
                    {
                        yiDaChengList.Add(ii.Key);
                        // The continue skips the triggered-history check below, so a met effect is
                        // never also listed as CengJingDaCheng or WeiDaCheng.
                        continue;
                    }
                    break;
                case SiteTyep.Qian:    //前排
                    if (Method(0, 3, ii.Value, gridsCardsInfo))
                    {
                        yiDaChengList.Add(ii.Key);
                        continue;
                    }
                    break;
                case SiteTyep.Zhong:   //中排
                    if (Method(3, 6, ii.Value, gridsCardsInfo))
                    {
                        yiDaChengList.Add(ii.Key);
                        continue;
                    }
                    break;
                case SiteTyep.Hou:     //后排
                    if (Method(6, 9, ii.Value, gridsCardsInfo))
                    {
                        yiDaChengList.Add(ii.Key);
                        continue;
                    }
                    break;                
                default:               
                    break;
            }
            //兵法的key存到对应的list里面
            if (GameDataMng.UserInfo.LineupTriggered != null && GameDataMng.UserInfo.LineupTriggered.ContainsKey(ii.Key))
            {
                CengJingDaChengList.Add(ii.Key);
            }
            else
            {
                WeiDaChengList.Add(ii.Key);
            }
        }
        // All three keys are always added, even when their lists are empty, so callers can index
        // any state directly.
        result.Add(bingFaZhuangTaiType.YiDaCheng, yiDaChengList);
        result.Add(bingFaZhuangTaiType.CengJingDaCheng, CengJingDaChengList);
        result.Add(bingFaZhuangTaiType.WeiDaCheng, WeiDaChengList);
        return result;
    }

    /// <summary>
    /// Counts cards in the range whose ArmsID, read from UserInfo.cards by the grid card's ID,
    /// equals Params parsed as an int. It returns true the moment the count equals Num; for
    /// example, with Num 2 and matches in slots 0 and 2, it is true at slot 2.
    /// </summary>
    public static bool FenXiBingZhong(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    { 
        int cardCount = 0;
        for (int i = hangMin; i < hangMax; ++i)
        {
            if(gridsCardsInfo[i] != null && int.Parse(lineupEffectInfo.Params) == GameDataMng.UserInfo.cards[gridsCardsInfo[i].ID].ArmsID)
            {
                cardCount++;
                if(cardCount == lineupEffectInfo.Num)
                {
                   return true;
                }
            }
        }
        return false;
    }

    public static bool FenXiShuXing(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        // Params names a public property of OneCardInfo, which is read by reflection. Cards are
        // grouped by that property's string value, and the check passes when any one value occurs
        // at least Num times.
        string colName = lineupEffectInfo.Params;
        Type type1 = typeof(OneCardInfo);
        System.Reflection.PropertyInfo property1 = type1.GetProperty(colName);
        Dictionary<string, int> counter = new Dictionary<string, int>();
        for (int i = hangMin; i < hangMax; ++i)
        {
            if (gridsCardsInfo[i] != null)
            {
                OneCardInfo oneCard = GameDataMng.UserInfo.cards[gridsCardsInfo[i].ID];
                string value1 = property1.GetValue(oneCard, null).ToString();
                // For OrgSkill1, a value of "0" is not counted toward any group.
                if (colName == "OrgSkill1" && value1 == "0")
                {
                    continue;
                }
                if (counter.ContainsKey(value1))
                {
                    counter[value1]++;
                }
                else
                {
                    counter.Add(value1, 1);
                }
            }
        }
        // For example, values "5", "5" and "7" with Num 2 give counts {"5":2, "7":1}, so the check
        // passes.
        foreach (var kv in counter)
        {
            if (kv.Value >= lineupEffectInfo.Num)
            {
                return true;
            }
        }
        return false;
    }

    public static bool FenXiID(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    { 
        // Params 1 switches to the Sex check. Any other value is a key into LineupEffectCard,
        // whose values are the OrgCardIDs that count toward the effect; a key with no entry makes
        // the effect fail.
        int paramsID = int.Parse(lineupEffectInfo.Params);
        //参数为1时按性别分析
        if (paramsID == 1)
        {
            return FenXiSex(hangMin, hangMax, lineupEffectInfo, gridsCardsInfo);
        }
        //符合效果的数量
        int effectNum = 0;
        Dictionary<int, int> ids = null;
        if (GameDataMng.GameInfo.LineupEffectCard.TryGetValue(paramsID, out ids))
        {
            for (int i = hangMin; i < hangMax; ++i)
            {
                if (gridsCardsInfo[i] != null && ids.ContainsValue(gridsCardsInfo[i].OrgCardID))
                {
                    // The count is incremented before the comparison, so with Num 3 the third
                    // matching card returns true.
                    if (++effectNum >= lineupEffectInfo.Num)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public static bool FenXiSex(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    { 
        // Counts occupied slots whose Sex is non-zero; true once the count reaches Num.
        int cardCount = 0;
        for (int i = hangMin; i < hangMax; ++i)
        {
            if (gridsCardsInfo[i] != null && gridsCardsInfo[i].Sex != 0)
            {
                ++cardCount;
                if(cardCount >= lineupEffectInfo.Num)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Num is not used here. The check passes as soon as one card in the range is listed in
    /// MainMenuMeths.mainCards and has Level equal to MaxLevel.
    /// </summary>
    public static bool FenXiZhuJiang(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    { 
        for (int i = hangMin; i < hangMax; ++i)
        {
            if(gridsCardsInfo[i] != null)
            {
                OneCardInfo curCardInfo = GameDataMng.UserInfo.cards[gridsCardsInfo[i].ID];
                if (MainMenuMeths.mainCards.Contains(curCardInfo.ID) && curCardInfo.Level == curCardInfo.MaxLevel)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取取得兵法效果后的加成
    /// </summary>
    /// <param name="GridsInfo"></param>
    /// <returns></returns>
    public static string GetBingFaXiaoGuoJieGuo(Dictionary<int, OneCardInfo> GridsInfo)
    {
        // Only positive ATN, DEF and AHP values are added. For example, two met effects with ATN 5
        // and 10 and no DEF or AHP produce "+15%", "+0%" and "+0%" after the three labels.
        int isTriggeredATN = 0;
        int isTriggeredDEF = 0;
        int isTriggeredAHP = 0;
        Dictionary<bingFaZhuangTaiType, List<int>> fenXiZhenXing = FenXiZhenXing(GridsInfo);
        foreach (var isTriggered in fenXiZhenXing[bingFaZhuangTaiType.YiDaCheng])
        {
            if (GameDataMng.GameInfo.LineupEffect[isTriggered].ATN > 0)
            {
                isTriggeredATN += GameDataMng.GameInfo.LineupEffect[isTriggered].ATN;
            }
            if (GameDataMng.GameInfo.LineupEffect[isTriggered].DEF > 0)
            {
                isTriggeredDEF += GameDataMng.GameInfo.LineupEffect[isTriggered].DEF;
            }
            if (GameDataMng.GameInfo.LineupEffect[isTriggered].AHP > 0)
            {
                isTriggeredAHP += GameDataMng.GameInfo.LineupEffect[isTriggered].AHP;
            }
        }
        return MLString.GONG_JI + "+" + isTriggeredATN + "%  " + MLString.FANG_YU + "+" + isTriggeredDEF + "%  " + MLString.SHENG_MING + "+" + isTriggeredAHP + "%";
    }
    
    void wz()
    {
        MainMenuMeths.Inst.SetBtnCardGroup();
        DestroySelf();
    }

}
