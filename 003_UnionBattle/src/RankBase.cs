/*
 * Builds the widgets for a player-information panel and for the basic player ranking page.
 * PlayerInfoItem is one boxed section of the info panel: InitInfoItem creates its background and a
 * title chosen by InfoId, and then one of its Set* methods lays out coloured label/value texts
 * inside that background. RankBase is a page with a horizontal strip of tabs; picking a tab
 * highlights it, changes the tip text and asks the server for that ranking. The reply is handled
 * by OnUpdateListInfo, which rebuilds the scroll list with one RankBaseListItem per entry and
 * shows the player's own position. Each row gets its data through setData before its Start2 builds
 * the visuals, and tapping a row's card head fetches that player's details and opens
 * LookPlayerInfoPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// One boxed section of the player info panel. Every label is built as markup: the label name comes
/// first in one colour, then "[#ffffff]" switches to white for the value.
/// </summary>
public class PlayerInfoItem :UIListItemContainer
{
    public SpriteText wujiang;  //武将    
    public SpriteText haoyou;   //好友
    public SpriteText zhanli;   //战力
    public SpriteText shenjia;  //声价
    
    //重用
    public SpriteText ti;          //体
    public SpriteText tiTime;          //体恢复时间
    public SpriteText tiHaste;           //体恢复加速
    public SpriteText ling;          //灵
    public SpriteText lingTime;           //灵恢复时间
    public SpriteText lingHaste;             //灵恢复加速
    
    //战斗
    public SpriteText junxian;
    public SpriteText junxianValue;
    public SpriteText lingdi;
    public SpriteText lingdiValue;
    public SpriteText jingjiRank;  //竞技排行
    public SpriteText highRank;  //最高排名
    public SpriteText taofaSuccess; //逃法胜利
    public SpriteText taofaFail; //逃法失败
    
    //他人
    public SpriteText otherName;
    public SpriteText otherLevel;
    public SpriteText clanName;
    public SpriteText guanzhi;
    
    /// <summary>
    /// Created by InitInfoItem. Every Set* method parents its texts to this object, so InitInfoItem
    /// must run first.
    /// </summary>
    public Goblin InfoBox;  //整体背景框 
    
    /// <summary>
    /// Picks the title in InitTitle. The switch there handles ids 0 to 5: 4 reuses the base title
    /// and 5 reuses the combat title.
    /// </summary>
    public int InfoId { get; set; }
    public SpriteText InfoTitle { get; set; } 

    //0基础信息  1重用信息  2战斗信息 3联盟信息
    public void InitInfoItem(int infoId,bool hasSeparatorLine)
    {
        // Stored before InitTitle runs, because InitTitle reads it to choose the title.
        InfoId = infoId;
        
        // A fixed 543 by 119 background that acts as the parent of the title and of all value
        // texts.
        InfoBox = Goblin.CreateSimple(transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 543, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);

        if (hasSeparatorLine)
        {
            //分割线
            Goblin.CreateSimple(transform, new Vector3(0, -16, -1f), "CommonBg/Separator", null, GBE_Anchor.MiddleCenter);              
        }
        // Must follow the InfoBox assignment, since InitTitle returns early while InfoBox is null.
        InitTitle();
    }



    void InitTitle()
    {
        // Without the background there is nothing to attach the title to, so no title is made.
        if(InfoBox == null)
        {
            return;
        }

        var pos = new Vector3(-45.9f, 17);
        // Every case uses the same position, colour, size and fade backing; only the object name
        // and the localized string differ.
        switch (InfoId)
        {
            case 0:
                InfoTitle = ComUICtrl.CreatText(InfoBox.gameObject, pos, "InfoTitleBase", MLString.PlayerInfoBase,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    100, 0, true);
                ComUICtrl.CreateFadeBg(InfoTitle.gameObject, 29f, 6.5f);
                break;
            case 1:
                InfoTitle = ComUICtrl.CreatText(InfoBox.gameObject, pos, "InfoTitleReuse", MLString.PlayerInfoRecover,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    100, 0, true);
                ComUICtrl.CreateFadeBg(InfoTitle.gameObject, 29f, 6.5f);
                break;
            case 2:
                InfoTitle = ComUICtrl.CreatText(InfoBox.gameObject, pos, "InfoTitleCombat", MLString.PlayerInfoCombat,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    100, 0, true);
                ComUICtrl.CreateFadeBg(InfoTitle.gameObject, 29f, 6.5f);
                break;
            case 3:
                InfoTitle = ComUICtrl.CreatText(InfoBox.gameObject, pos, "InfoTitleClan", MLString.PlayerInfoClanInfo,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    100, 0, true);
                ComUICtrl.CreateFadeBg(InfoTitle.gameObject, 29f, 6.5f);
                break;
            case 4:
                InfoTitle = ComUICtrl.CreatText(InfoBox.gameObject, pos, "InfoTitleBase", MLString.PlayerInfoBase,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    100, 0, true);
                ComUICtrl.CreateFadeBg(InfoTitle.gameObject, 29f, 6.5f);
                break;
            case 5:
                InfoTitle = ComUICtrl.CreatText(InfoBox.gameObject, pos, "InfoTitleCombat", MLString.PlayerInfoCombat,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    100, 0, true);
                ComUICtrl.CreateFadeBg(InfoTitle.gameObject, 29f, 6.5f);
                break;

        }

        // The same call applies to whichever title the switch created.
        InfoTitle.SetBlack();

    }


    //设置基础信息
    public void SetBaseInfo(int wujiang,int wujiangTotal,int haoyou,int haoyouTotal,string strZhanli,string strShenjia)
    {
        //武将数量
        this.wujiang = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, 5.5f, -1), "Wujiang", "[#2de3eb]" + MLString.WU_JIANG + "[#ffffff]\t" + wujiang + "/" + wujiangTotal,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //好友
        this.haoyou = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(20f, 5.5f, -1), "Haoyou", "[#2de3eb]" + MLString.HAO_YOU + "[#ffffff]\t" + haoyou + "/" + haoyouTotal,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //战力
        zhanli = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, -4f, -1), "Zhanli", "[#2de3eb]" + MLString.ZHAN_LI + "[#ffffff]\t" + strZhanli,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //声价
        shenjia = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(20f, -4f, -1), "Shenjia", "[#2de3eb]" + MLString.Value + "[#ffffff]\t" + strShenjia,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

    }

    //设置重用信息
    public void SetReuseInfo(string strTi,string strTiTime,int tiHastePercent,string strLing,string strLingTime,int lingHastePercent )
    {
        // Default column positions for the recovery rows. English moves the time and haste
        // columns, and Thai moves only the haste column and uses a single space instead of a tab,
        // so for Thai the haste column sits at 17.31 while the time column stays at -23.29087.
        float tiHastePos = 27f;
        float tiTimePos = -23.29087f;
        string tiSpace = "\t";
        if (GameConfig.Language == LanguageType.EN)
        {
            tiHastePos = 21.77065f;
            tiTimePos = -25.62084f;
        }else if (GameConfig.Language == LanguageType.TH)
        {
            tiHastePos = 17.31f;
            tiSpace = " ";
        }
        //体
        ti = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, 5.5f, -1), "ti", "[#2de3eb]" + MLString.PlayerInfoTi + "[#ffffff]\t" + strTi,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // No separator is inserted between the label and the time value, unlike the stamina text
        // at the start of the row.
        tiTime = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(tiTimePos, 5.5f, -1), "tiReuseTime", "[#2de3eb]" + MLString.PlayerInfoRecoverTime + "[#ffffff]" + strTiTime,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // The percent sign is appended to the integer, so a tiHastePercent of 25 shows as "25%".
        tiHaste = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(tiHastePos, 5.5f, -1), "tiReuseHaste", "[#2de3eb]" + MLString.PlayerInfoRecoverHaste + "[#ffffff]" + tiSpace +  tiHastePercent + "%",
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //灵
        ling = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54, -4f, -1), "ling", "[#2de3eb]" + MLString.PlayerInfoLing + "[#ffffff]\t" + strLing,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        
        // The spirit row reuses the stamina column positions and moves down to y = -4.
        lingTime = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(tiTimePos, -4, -1), "lingReuseTime", "[#2de3eb]" + MLString.PlayerInfoRecoverTime + "[#ffffff]" + strLingTime,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        lingHaste = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(tiHastePos, -4, -1), "lingReuseHaste", "[#2de3eb]" + MLString.PlayerInfoRecoverHaste + "[#ffffff]" + tiSpace + lingHastePercent + "%",
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);




    }


    /// <summary>
    /// Lays out three rows at y = 7, 0 and -7. The left column is at x = -54 and the right column
    /// at lingdiPos.
    /// </summary>
    public void SetCombatInfo(string strJunxian,string strLingdi,int jingjiRank,int highRank,string taofaSuccess,string taofaFail)
    {
        // The English and Thai values pull the right column left. Thai also swaps the tab
        // separator for a space, but only on the rows that use lingdiSpace.
        float  lingdiPos = 15;
        string lingdiSpace = "\t";
        if (GameConfig.Language == LanguageType.EN)
        {
            lingdiPos = 6.3327f;
        }else if (GameConfig.Language == LanguageType.TH)
        {
            lingdiPos = 2.178f;
            lingdiSpace = " ";
        }
            //军衔
            junxian = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, 7, -1), "JunXian", "[#2de3eb]" + MLString.PlayerInfoJunxian + "[#ffffff]\t" + strJunxian,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100, 0, true);

            //领地
            lingdi = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(lingdiPos, 7, -1), "LingDi", "[#2de3eb]" + MLString.PlayerInfoLingdi + "[#ffffff]\t" + strLingdi,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            //竞技排名
            this.jingjiRank = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54, 0, -1), "JingJiRank", "[#2de3eb]" + MLString.PlayerInfoJingjiRank + "[#ffffff]\t" + jingjiRank,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            //最高排名
            this.highRank = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(lingdiPos, 0, -1), "HighRank", "[#2de3eb]" + MLString.PlayerInfoHighRank + "[#ffffff]" + lingdiSpace + highRank,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);


            //逃法胜利
            this.taofaSuccess = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54, -7, -1), "TaofaSuccess", "[#2de3eb]" + MLString.PlayerInfoPkWin + "[#ffffff]\t" + taofaSuccess,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            //逃法失败
            this.taofaFail = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(lingdiPos, -7, -1), "TaofaFail", "[#2de3eb]" + MLString.PlayerInfoPkLose + "[#ffffff]" + lingdiSpace + taofaFail,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        
        

    }

    //设置看自己联盟信息
    public void SetMyUnionInfo(string strUnionName, string strUnionPost)
    {
        // For Thai the post text is anchored on its right edge at x = 53, so it grows leftward.
        // Other languages anchor it on the left edge at x = 21.
        SpriteText.Anchor_Pos guanzhiPos = SpriteText.Anchor_Pos.Middle_Left;
        float guanzhiX = 21;
        if (GameConfig.Language == LanguageType.TH)
        {
            guanzhiPos = SpriteText.Anchor_Pos.Middle_Right;
            guanzhiX = 53;
        }
        //联盟
        clanName = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, 7, -1), "OtherWujiang", "[#2de3eb]" + MLString.PlayerInfoClan + "[#ffffff]\t" + strUnionName,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);


        //官职
        guanzhi = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(guanzhiX, 7, -1), "OtherWujiang", "[#2de3eb]" + MLString.PlayerInfoGuanzhi + " [#ffffff]" + strUnionPost,
            Color.white, FontSize.SML, guanzhiPos, SpriteText.Alignment_Type.Left, 100, 0, true);

    }




    //设置看他人基础信息
    public void SetOtherBaseInfo(string strName,int level,int wujiang,int wujiangTotal,int haoyou,int haoyouTotal,string strClan,string strGuanzhi)
    {
        // The same language rule as SetMyUnionInfo, applied here to the whole right column (level,
        // friends and post).
        SpriteText.Anchor_Pos guanzhiPos = SpriteText.Anchor_Pos.Middle_Left;
        float guanzhiX = 21;
        if (GameConfig.Language == LanguageType.TH)
        {
            guanzhiPos = SpriteText.Anchor_Pos.Middle_Right;
            guanzhiX = 53;
        }
        
        //名称
        otherName = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, 7, -1), "OtherName", "[#2de3eb]" + MLString.NI_CHENG + "\t[#ffffff]" + strName,
                           Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100, 0, true);

        //武将消息
        this.wujiang = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, 0, -1), "OtherWujiang", "[#2de3eb]" + MLString.WU_JIANG + "[#ffffff]\t" + wujiang + "/" + wujiangTotal,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //联盟消息
        clanName = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(-54f, -7, -1), "OtherWujiang", "[#2de3eb]" + MLString.PlayerInfoClan + "[#ffffff]\t" + strClan,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //等级
        otherLevel = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(guanzhiX, 7, -1), "OtherLevel", "[#2de3eb]" + MLString.DENG_JI + "[#ffffff]\t" + level,
            Color.white, FontSize.SML, guanzhiPos, SpriteText.Alignment_Type.Left, 100, 0, true);

        //好友
        this.haoyou = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(guanzhiX, 0, -1), "Haoyou", "[#2de3eb]" + MLString.HAO_YOU + "[#ffffff]\t" + haoyou + "/" + haoyouTotal,
            Color.white, FontSize.SML, guanzhiPos, SpriteText.Alignment_Type.Left, 100, 0, true);

        //官职
        guanzhi = ComUICtrl.CreatText(InfoBox.gameObject, new Vector3(guanzhiX, -7, -1), "OtherWujiang", "[#2de3eb]" + MLString.PlayerInfoGuanzhi + "[#ffffff]\t" + strGuanzhi,
            Color.white, FontSize.SML, guanzhiPos, SpriteText.Alignment_Type.Left, 100, 0, true);
    }
}

//Tab按钮的ListItem
public class RankTabBtn : UIListItemContainer
{
    /// <summary>
    /// Set in CreateTabs and collected into RankBase._tabButtons so SetTabState can switch every
    /// tab's state.
    /// </summary>
    public TexStateButton TexStateButton;
}

/// <summary>
/// One ranking entry, filled from the server reply in OnUpdateListInfo. A row displays only the
/// field that matches the current tab type.
/// </summary>
class RankBaseItem
{
    public int ID;
    public string NickName;
    public int Level;
    public int Exp;
    public int MainCard;
    public int Price;
    public int Alogin;              //连胜数
    public int Llogin;              //连续登陆天数
    public int Area;                //地域
    /// <summary>
    /// Shown for the "taofa" tab.
    /// </summary>
    public int Fwin;
    /// <summary>
    /// Shown for the "toast" tab.
    /// </summary>
    public int BeToasted;
    public int ToastNum;
    public int Vip;
}

/// <summary>
/// 用户基础排行榜
/// </summary>
class RankBase : PageBase
{
    /// <summary>
    /// The horizontal tab strip. Its snap events drive the scroll arrows.
    /// </summary>
    private UIScrollList _btnList;
    private UIEffectList _scrollList; //排行列表
    /// <summary>
    /// Index-aligned with _tabName and _keyMessage: one index selects the tab label, the request
    /// type and the tip text. These keys are also the cases of the switch in
    /// RankBaseListItem.Start2, so adding a tab needs an entry in all three arrays plus a case
    /// there.
    /// </summary>
    private string[] _methodType = new[]{"level","price","seriesLogin","taofa","toast"};
    /// <summary>
    /// Built when the field is initialized; English uses its own capitalized word for the second
    /// tab. CreateTabs replaces the whole array for Thai.
    /// </summary>
    private string[] _tabName = new[]
                                      {
                                          
                                          MLString.Rank_Level+MLString.Rank_List_Alias,
                                          (GameConfig.Language == LanguageType.EN ? MLString.Value_First_Upper : MLString.WEI_WANG) + MLString.Rank_List_Alias,
                                          MLString.Rank_Alogin+MLString.Rank_List_Alias,
                                          MLString.Rank_TaoFaWin+MLString.Rank_List_Alias,
                                          MLString.Rank_BeToasted+MLString.Rank_List_Alias,
                                      };
    
    private List<TexStateButton> _tabButtons = new List<TexStateButton>();
    private int _rankListLen = 25;

    /// <summary>
    /// The top edge used by CreateBG's vertical centring.
    /// </summary>
    private float _yTop = 57.20314f;

    /// <summary>
    /// The type of the tab that is open. Each new row receives it so it can pick the value to
    /// display.
    /// </summary>
    private string _nowType = string.Empty;
    private string[] _keyMessage = new[]
                                       {
                                           MLString.Level_sort,
                                           MLString.Body_value,
                                           MLString.Login_0,
                                           MLString.Attack_0,
                                           MLString.People_popular,
                                       };
    private SpriteText _myRank;
    private SpriteText _tipText;
    private Goblin _leftArrow;
    private Goblin _rightArrow;
    public override int BG_Top_Y { get { return MAIN_TOP; } }
    /// <summary>
    /// The order matters: _tipText, _btnList and _scrollList must exist before SetTabState(0). That
    /// call writes the tip text, and its reply fills the scroll list and _myRank.
    /// </summary>
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.Rank_List, string.Empty, null, MLString.FAN_HUI,MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.TITLE);
        Goblin b = Goblin.CreateSimple(transform, new Vector3(0, 85.30f, -201), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
        // Starts empty; OnUpdateListInfo fills it with the player's rank or the out-of-rank text.
        _myRank = ComUICtrl.CreatText(b.gameObject, new Vector3(-63, 0, -1), "tip", "", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _tipText = ComUICtrl.CreatText(b.gameObject, new Vector3(63, 0, -1), "tip", MLString.UnionRank_Tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

        _btnList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 72.5f, -200), "BtnList", new Vector2(133, 18), false, UIScrollList.ORIENTATION.HORIZONTAL, 0.266f);
        ComUICtrl.CreateObj(_btnList.gameObject, Vector3.zero, "TabObj", false);
        
        // Needs _btnList, because every tab is added to it.
        CreateTabs();


        // The list spans from y = 65.2 down to the page's bottom edge, converted to local units.
        _scrollList = CreateScrollEffectList<UIEffectList>(65.20314f, BG_Botton_Y / UIManager.ScreenPos2LocalPos,"list",
                                              405, true, 1.2f);

        // Opens the first tab (level ranking) as soon as the page starts.
        SetTabState(0);
    }

    /// <summary>
    /// Places a return button that closes the page. x = (ScreenWidth - 350) / ScreenPos2LocalPos /
    /// 2. y is the midpoint between _yTop and the bottom edge, lowered by 97.5: with a local bottom
    /// of -100 it gives 57.2 - 78.6 - 97.5 = -118.9.
    /// </summary>
    private void CreateBG()
    {
        ComUICtrl.CreateImageButton(gameObject, new Vector3((UIManager.ScreenWidth - 175f * 2) / UIManager.ScreenPos2LocalPos / 2,
          _yTop - (_yTop - BG_Botton_Y / UIManager.ScreenPos2LocalPos) / 2 - 175f / 2 - 10f, -223f),
            "CommonBtnUI/bigbotton", DestroySelf, MLString.FAN_HUI, SpriteText.Anchor_Pos.Lower_Center,
            SpriteText.Alignment_Type.Right, 100, 1f);

        
    }

    /// <summary>
    /// Creates one tab button per name, in order, so tab index equals button index in _tabButtons.
    /// The scroll arrows are added when there are more than four tabs.
    /// </summary>
    void CreateTabs()
    {
        
        for (int i = 0; i < _tabName.Length; i++)
        {
            // Created without a parent; adding it to _btnList on the last line of the loop places
            // it in the strip.
            var tab = ComUICtrl.CreateComponent<RankTabBtn>(null, Vector3.zero);

            // A per-iteration copy for the click lambda. The for-loop variable i is shared across
            // iterations, so capturing it would give every button the final value, which is past
            // the end of the array.
            var idx = i;
            int wordLen = 100;
            // For Thai the name array is rebuilt with the RANK prefix and shorter word space, on
            // every iteration. The length stays five, so the loop bound does not change, and
            // because the rebuild comes before the button is created, even the first tab gets the
            // Thai text. Inside this branch the English test is false, so WEI_WANG is used.
            if (GameConfig.Language == LanguageType.TH)
            {
                wordLen = 30;
                _tabName = new[]
                         {
                                          
                                          MLString.RANK + " " + MLString.Rank_Level,
                                          MLString.RANK + " " + (GameConfig.Language == LanguageType.EN ? MLString.Value_First_Upper : MLString.WEI_WANG),
                                          MLString.RANK + " " + MLString.Rank_Alogin,
                                          MLString.RANK + " " + MLString.TAO_FA,
                                          MLString.RANK + " " + MLString.Rank_BeToasted,
                                      };
            }
            // The button's click opens its own tab through SetTabState.
            tab.TexStateButton = ComUICtrl.CreateTexStateButton(tab.gameObject, Vector3.zero, "CommonBtnUI/Tab",
                   () => SetTabState(idx), _tabName[idx], FontSize.None, wordLen);
            _tabButtons.Add(tab.TexStateButton);

            _btnList.AddItem(tab);
        }

        // With five tab names the condition holds, so both arrows are created.
        // TabListSnappedDelegate uses the same threshold, so it never touches arrows that do not
        // exist.
        if (_tabName.Length > 4)
        {
            _rightArrow = Goblin.CreateSimple(_btnList.transform, new Vector3(63.53823f, 0, -10),
                                                                 "CommonBtnUI/jiantou_small", null,
                                                                 GBE_Anchor.MiddleCenter);
            _rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;


            _leftArrow = Goblin.CreateSimple(_btnList.transform, new Vector3(-63.53823f, 0, -10),
                                                                "CommonBtnUI/jiantou_small", null,
                                                                GBE_Anchor.MiddleCenter);
            // The same arrow sprite turned 180 degrees points left.
            _leftArrow.transform.Rotate(0f, 0f, 180f);
            _leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        }
        // Snapping makes the strip settle on one tab, and the delegate then updates the arrows.
        _btnList.AddItemSnappedDelegate(TabListSnappedDelegate);
        _btnList.snap = true;

    }

    /// <summary>
    /// Stops the left arrow's motion when the snapped tab is the first one and the right arrow's
    /// when it is the last (index Count - 1); otherwise it starts them. With 5 tabs, snapping to
    /// index 4 stops the right arrow and runs the left one.
    /// </summary>
    private void TabListSnappedDelegate(IUIListObject obj)
    {
        if (_tabName.Length <= 4)
        {
            return;
        }
        MoveUpDown lm = _leftArrow.GetComponent<MoveUpDown>();
        MoveUpDown rm = _rightArrow.GetComponent<MoveUpDown>();
        MyDebug.Log("TabList.Index:" + obj.Index);
        if (obj.Index <= 0)
        {
            lm.isStop = true;
        }
        else
        {
            lm.BeStart = true;
        }

        if (obj.Index >= _btnList.Count - 1)
        {
            rm.isStop = true;
        }
        else
        {
            rm.BeStart = true;
        }
    }


    /// <summary>
    /// Every button goes to state 1 and the chosen one to state 2, so exactly one tab is
    /// highlighted. Then the tip text and the current type are set before the request is sent.
    /// </summary>
    private void SetTabState(int idx)
    {
        foreach (TexStateButton texStateButton in _tabButtons)
        
            texStateButton.SetButtonState(1);
        

        _tabButtons[idx].SetButtonState(2);

        // Set before the request so that rows built from the reply get this tab's type.
        _nowType = _methodType[idx];
        _tipText.Text = _keyMessage[idx];
        

        // The whole type array and the index are passed; the reply is handled in OnUpdateListInfo.
        WebRequestHelper.GetRankList(_methodType,idx, OnUpdateListInfo);
    }

    /// <summary>
    /// Parses the reply as a dictionary of entries and ranks them by their position in the
    /// enumeration order of its values; the keys are not used. The old rows are cleared before the
    /// new ones are added.
    /// </summary>
    void OnUpdateListInfo(JsonData msg)
    {
        
        Dictionary<int , RankBaseItem> myRankValue =
                    GameDataMng.JsonToObject<Dictionary<int , RankBaseItem>>(msg);

        var items = new List<RankBaseItem>(myRankValue.Values);

        _scrollList.ClearList();

        var curRank = 0;

        // IndexOf compares these class instances by reference, so each entry gets its own
        // position: ranks run from 1 to n in list order.
        foreach (var it in items)
        {
            // If the player's own ID is absent, curRank stays 0 and the out-of-rank text is shown.
            if (it.ID == GameDataMng.UserInfo.ID)
            {
                curRank = items.IndexOf(it) + 1;
            }
            // setData is called straight after creation, so the row has its data before Start2
            // builds the visuals.
            var item = ComUICtrl.CreateComponent<RankBaseListItem>(transform, Vector3.zero);
            item.setData(it, items.IndexOf(it) + 1,_nowType);
            _scrollList.AddItem(item);   
        }

        // Runs once, after all rows have been added.
        _scrollList.showEffect();

        // For example, if the player's entry is third in the list, curRank is 3 and that number is
        // inserted into the Rank_MyRank format.
        if (curRank > 0)
        {
            _myRank.Text = string.Format(MLString.Rank_MyRank, curRank);
        }
        else
        {
            _myRank.Text = string.Format(MLString.Rank_MyRank, MLString.Rank_OutOfRank);
        }

    }

    
}

/// <summary>
/// One row of the ranking list. setData stores the entry, its rank and the tab type, and Start2
/// turns them into the background, texts, card head and medal.
/// </summary>
class RankBaseListItem : UIEffectListItem
{
    /// <summary>
    /// Starts as an empty entry, so a row built without setData shows default values.
    /// </summary>
    private RankBaseItem data = new RankBaseItem();

    private int rank = 0;

    private string type = string.Empty;


    public override void Start2()
    {
        // Set before base.Start2, which runs with this value.
        Progress = 0.5f;
        base.Start2();

        float valueX = -30;
        float textY = 3.82756f;
        float valueY = -5.740616f;
        float rowZ = -5f;

        // This value is put in front of each highlighted number, so the number is drawn in this
        // colour.
        var color = ComUICtrl.ColorTransform(93, 254, 56);

        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small", null,
                                                            GBE_Anchor.MiddleCenter);

        var name = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-26.80497f, textY, rowZ), "Name", data.NickName,
                      Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100,
                      0, true);

        // The VIP badge is placed at half the name's width, measured from the name's own origin.
        var vipStr = ComUICtrl.createTextBlinkBg(name.gameObject, new Vector3(name.boundary.x / 2f, 0f, 0f), data.Vip);

        string textShow = "";
        string value = "";
        // An unknown type leaves value empty, so the value line shows nothing.
        switch (type)
        {
            case "level":
                // Progress toward the next level, rounded down: Exp 350 with an ExpMax of 1000 for
                // that Level gives floor(35.0) = 35, shown as "35%". Level is used as the index
                // into UserLevelExpMax.
                value = string.Format(MLString.Rank_Exp_Item, color + System.Math.Floor((double)data.Exp / (double)GameDataMng.GameInfo.UserLevelExpMax[data.Level].ExpMax * 100) + "%");
                break;
            case "price":
                value = string.Format(MLString.Rank_Price, color + data.Price);
                break;
            case "seriesLogin":
                // Only this case switches back to white after the number.
                value = string.Format(MLString.Rank_Alogin_Item, color + data.Alogin + "[#ffffff]");
                break;
            case "taofa":
                value = string.Format(MLString.Rank_TaoFaWin_Item, color + data.Fwin);
                break;
            case "toast":
                value = string.Format(MLString.Rank_BeToasted_Item, color + data.BeToasted);
                break;
        }


        // The level text is anchored on its right edge at x = 47, so it grows leftward from the
        // row's right side.
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(47, textY, -1), "temp",
                            string.Format(MLString.DENG_JI3, data.Level),
		                          Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right,
		                          SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(valueX, valueY, -1), "temp2",
                                                value,
		                          Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left,
		                          SpriteText.Alignment_Type.Left, 100, 0, true);

        // The rank number, in the highlight colour, under the card head.
        SpriteText labrank = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-50.74603f, -13.14508f, rowZ), "Rank",
                                                 string.Format(MLString.RANK2, color + rank),
		                          Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right,
		                          SpriteText.Alignment_Type.Left, 100, 0, true);

        // The main card's head at 0.8 scale. Tapping it calls OnButtonHeadCallback for this row's
        // player.
        CardCommon card = ComUICtrl.CreateComponent<CardCommon>(GB_Bg.transform,
                                                                new Vector3(-50.74603f, 0.7657318f, rowZ));
        card.Init(data.MainCard, true);
        card.HeadAct = OnButtonHeadCallback;
        card.transform.localScale = new Vector3(0.8f, 0.8f, 1);

        // Ranks 1 to 3 get a medal image; every other rank leaves the path empty and no image is
        // created.
        string strImgPath = string.Empty;
        if(rank==1){
        	strImgPath = "comm/1";
        }
        if(rank==2){
        	strImgPath = "comm/2";
        }
        if(rank==3){
        	strImgPath = "comm/3";
        }

		if(!strImgPath.Equals(string.Empty))
		{
			// Drawn one unit nearer than the row's other parts (rowZ - 1), at the card's top
			// corner.
			Goblin rankImg = Goblin.CreateSimple(GB_Bg.transform, new Vector3(-42.29465f, 13.19598f, rowZ - 1), strImgPath, null, GBE_Anchor.MiddleCenter);
			rankImg.transform.localScale = new Vector3(0.7f,0.7f,1);
		}
    }

    /// <summary>
    /// Builds a button at (45, -10, -1) on this row with the given text and callback, and returns
    /// it to the caller.
    /// </summary>
    protected TexButton CreateRightButton(string btnText, System.Action callBack)
	{
	    TexButton changButton = ComUICtrl.CreateTexButton(gameObject,
	                                                      new Vector3(45,
	                                                                  -10,
	                                                                  -1),
	                                                      callBack, btnText, "CommonBtnUI/button_H",
	                                                      SpriteText.Anchor_Pos.Middle_Center,
	                                                      SpriteText.Alignment_Type.Center,
	                                                      FontSize.None, 30, false, 1.0f, -1.5f);
	    return changButton;
	}

    protected void OnButtonHeadCallback()
    {
        // Uses the ID of the entry passed to setData; the reply goes to LookPlayerInfo.
        WebRequestHelper.GetPlayerInfo(data.ID,LookPlayerInfo);
    }

    /// <summary>
    /// Opens the player detail page from the page that holds this row. The parsed result is
    /// assigned after the page is created.
    /// </summary>
    private void LookPlayerInfo(JsonData msg)
    {
        LookPlayerInfoMsg playerInfo =
            GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);

        var page = PageBase.getParentPage(gameObject).CreatePage<LookPlayerInfoPage>(false);
        page.lookPlayerInfoMsg = playerInfo.result;
    }

    /// <summary>
    /// Must be called before Start2 runs, because Start2 reads data, rank and type. The rank is
    /// 1-based, as passed by OnUpdateListInfo.
    /// </summary>
    public void setData(RankBaseItem d,int rank,string nowType)
    {
        data = d;
        this.rank = rank;
        type = nowType;
    }

}
