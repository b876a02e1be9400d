/*
 * Builds the activity notice page. Start lays out a frame with cut-out holes, an empty scroll
 * list, the paged left column of notice buttons and a confirm button that returns to the main home
 * view. LeftBtns keeps only notices whose Show is not 0, shows them five per page and opens the
 * first one on the page. Each notice button calls CreateDescr, which rebuilds the right-hand
 * detail list through CreateDescrScroll (including CreateCards and CreateEquip) and highlights the
 * chosen button. The static IsJustLogin flag makes Start show a registration or bind dialog one
 * time.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

class HuoDongPage : PageBase
{
    /// <summary>
    /// When true at Start, showRegisterPageOnce runs and the flag is set back to false, so the
    /// dialog appears for only one opening of the page.
    /// </summary>
    public static bool IsJustLogin = false;
    /// <summary>
    /// Set to true in Start; nothing in this class sets it back to false.
    /// </summary>
    public static bool IsVisitThisPage = false;
    string mainPath = "JunShiZhuYan/";
    string kuang_Path = "CommonBg/gonggongkuang_2";

    UIScrollList scrollList;
    SpriteText title;
    SpriteText smallTitle;
    SpriteText date;
    SpriteText descr;
    Goblin kuang;
    Goblin TextBg;
    /// <summary>
    /// Y of the top edge of the hole, copied from hole_Start in Start; used with end to place and
    /// size the scroll list.
    /// </summary>
    float start;
    float end;
    GameObject leftbtns;
    UIScrollList descrList;
    /// <summary>
    /// Keyed by the notice's index in the whole filtered list, not its row on the page. CreateDescr
    /// matches this key against its cnt argument.
    /// </summary>
    Dictionary<int, StateButton> btns = new Dictionary<int, StateButton>();
    /// <summary>
    /// One-based current page. The paging math in LeftBtns depends on it together with pageSize.
    /// </summary>
    int nowPage = 1;
    int pageSize = 5;
    
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    /// <summary>
    /// Sets IsVisitThisPage, builds the frame and the holes, and then calls LeftBtns. LeftBtns must
    /// come after TextBg is created, because it opens the first notice and CreateDescrScroll reads
    /// TextBg's position.
    /// </summary>
    public override void Start()
    {
        IsVisitThisPage = true;
        transform.localPosition = new UnityEngine.Vector3(0,0,0);
        title = ComUICtrl.CreatText(gameObject, new Vector3(0f, 70.8716f, -30f), "Title", MLString.Activity_Notice, UnityEngine.Color.white, FontSize.BIG, 
            SpriteText.Anchor_Pos.Middle_Center);

        kuang = Goblin.CreateSimple(transform, new Vector3(0f, 4.787628f), kuang_Path, null, GBE_Anchor.MiddleCenter);

        TextBg = Goblin.CreateSimple(kuang.transform, gbd_CommonBg.TextBg_59x508,
           new Rect(0f, 0f, 382, 508), "TextBg", GBE_Anchor.MiddleCenter);
        TextBg.transform.localPosition = new Vector3(20.43866f, 4.361f, -1f);
        

        // 洞要显示的位置
        Vector2 hole_Start = new Vector2(-100f, kuang.transform.localPosition.y + 56.832f);
        Vector2 hole_End = new Vector2(100, kuang.transform.localPosition.y - 47.8723f);

        // Only the y values are kept. With kuang at y 4.787628, start = 61.619628 and end =
        // -43.084672.
        start = hole_Start.y;
        end = hole_End.y;

        // The same hole rectangle is cut twice: once in the frame texture and once in the page
        // background, which is one step deeper in z.
        ComUICtrl.DigSizeHole(gameObject, kuang_Path, kuang.transform.localPosition + new Vector3(0, 0, -20), new Rect(0f,0f,624f,679),
            hole_Start, hole_End, true, true, true, true, .5f, false);

        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, kuang.transform.localPosition.y -19f), new Rect(0f, 0f, 640f, 960)
            , hole_Start, hole_End, true, true, true, true, 0f, BG_Black);

        float itemWidth = 40;
        // Height is start - end and the centre is their average. With the numbers above, that
        // gives about 104.70 high, centred at y 9.27, between the two hole edges.
        scrollList = CreateScrollList(new UnityEngine.Vector3(-43.02771f, (start + end) / 2f, -5), "ScrollList", new Vector2(itemWidth, start - end), false, UIScrollList.ORIENTATION.VERTICAL, 3f);

        scrollList.snap = true;
        scrollList.spacingAtEnds = false;
        scrollList.extraEndSpacing = 1;

        // Builds the first page of notice buttons and fills the detail list for the first notice
        // on that page.
        LeftBtns();

        ComUICtrl.CreateTexButton(kuang.gameObject, new Vector3(0, -58.284f, -30f), // 确定按钮
            () => 
            {
                MainMenuMeths.Inst.SetBtnMainZhuYe();
            }, 
            MLString.QUE_DING, "CommonBtnUI/button_H", 
            SpriteText.Anchor_Pos.Middle_Center, 
            SpriteText.Alignment_Type.Center, 
            FontSize.MID, 30, false, 1f, -1.5f);

        // The dialog runs before the flag is cleared, so it is shown only on the first Start after
        // IsJustLogin is set.
        if (IsJustLogin)
        {
            showRegisterPageOnce();
            IsJustLogin = false;
        }
    }

    /// <summary>
    /// Picks a guide step from the range that GuidePage.CurGuideType falls into. It usually first
    /// moves CurGuideType to a fixed value inside that range. It returns false only when no range
    /// matches, for example 2 to 999 or anything above 1020. For example, 1010 lies in (1006,
    /// 1013], so CurGuideType becomes 1004 and ZhuYe_TiShiZhuJiang is started on zhuYeBtnArr[2].
    /// </summary>
    bool checkGuide()
    { 
        bool showGuide = true;
        // For 0 and 1, Zhang_Jie runs first and ZhuYe_ZhaoMu is started from its completion
        // callback, so the two run in sequence.
        if (GuidePage.CurGuideType >= 0 && GuidePage.CurGuideType <= 1)
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.Zhang_Jie, null, () =>
            {
                GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ZhaoMu,
                    MainMenuMeths.Inst.zhuYeBtnArr[5]);
            });
        }
        else if (GuidePage.CurGuideType >= 1000 && GuidePage.CurGuideType <= 1002)
        {
   
            // The values 1000 to 1002 all collapse to 1001 before the recruit guide runs.
            GuidePage.CurGuideType = 1001;
            GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ZhaoMu, MainMenuMeths.Inst.zhuYeBtnArr[5]);
        }
        else if (GuidePage.CurGuideType > 1002 && GuidePage.CurGuideType <= 1006)
        {
            GuidePage.CurGuideType = 1004;
            GuidePage.CheckGuide(this, GuidePage.GuideType.ZhuYe_TiShiZhuJiang,
                MainMenuMeths.Inst.zhuYeBtnArr[2]);
        }
        else if (GuidePage.CurGuideType > 1006 && GuidePage.CurGuideType <= 1013)
        {
            GuidePage.CurGuideType = 1004;
            GuidePage.CheckGuide(this, GuidePage.GuideType.ZhuYe_TiShiZhuJiang, MainMenuMeths.Inst.zhuYeBtnArr[2]);
        }
        else if (GuidePage.CurGuideType > 1013 && GuidePage.CurGuideType <= 1015)
        {
            GuidePage.CurGuideType = 1014;
            GuidePage.CheckGuide(this, GuidePage.GuideType.RenWu_HuoDeWuJiang, MainMenuMeths.Inst.zhuYeBtnArr[1]);
        }
        else if (GuidePage.CurGuideType > 1015 && GuidePage.CurGuideType <= 1020)
        {
            GuidePage.CurGuideType = 1019;
            GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Chuang, MainMenuMeths.Inst.zhuYeBtnArr[2]);
        }
        else
        {
            showGuide = false;
        }
        return showGuide;

    }

    void LeftBtns()
    {

        // Notices with Show == 0 are dropped here. Page counts and button indexes refer to this
        // filtered list, not to the dictionary.
        List<Activity.NoticeInfo> lstInfo = new List<Activity.NoticeInfo>();
        foreach (var item in GameDataMng.UserInfo.Activity.Notice.Values)
        {
            if (item.Show == 0)
            {
                continue;
            }
            lstInfo.Add(item);
        }

        // The count is rounded up so a partial last page still counts. For example, 12 notices / 5
        // = 2.4, which gives 3 pages. With no notices, pageCount is 0 and the block below never
        // runs.
        int pageCount = (int)Math.Ceiling(lstInfo.Count * 1f / pageSize);

        // If nowPage is out of range, or the list is empty, nothing is rebuilt and the current
        // buttons stay as they are.
        if (nowPage >= 1 && nowPage <= pageCount)
        {
            int start = 0;

            // The old container and the dictionary are cleared first. Otherwise buttons from the
            // previous page would remain, and btns.Add would throw on a repeated key.
            Destroy(leftbtns);
            btns.Clear();
            leftbtns = ComUICtrl.CreateObj(gameObject, new Vector3(-43f,0f,-5f), "leftBtns");

            // This is a window of indexes over lstInfo. For page 3 of 12 notices, start is 10 and
            // end is 15. Only 10 and 11 exist, so 12 to 14 are skipped by the bounds check below.
            start = (nowPage - 1) * pageSize;
            int end = nowPage * pageSize;
            for (int i = start; i < end; i++)
            {

                if (i < 0 || lstInfo.Count <= i)
                {
                    continue;
                }
                Activity.NoticeInfo tempInfo = lstInfo[i];
                if (tempInfo.Show == 0)//不该这样，当show等于零的时候，是不会取到的。
                {
                    continue;
                }
                // Rows go down 19 units each from y 53.0616. The fifth row (i - start = 4) lands
                // at -22.9384.
                TexStateButton btn = ComUICtrl.CreateTexStateButton(leftbtns.gameObject, new Vector3(1.9383f, 53.0616f - 19 * (i - start), 0f),
                    "CommonBtnUI/button_H"
                    , null, tempInfo.Title, FontSize.None, 100, 0f);

                if (tempInfo.IsHot == 1)
                {
                    Goblin.CreateSimple(btn.transform, new Vector3(-15.75949f, 5.019299f, -5f),
                        "comm/xin", null, GBE_Anchor.MiddleCenter);
                }

                // c and tempInfo are declared inside the loop, so each button's callback keeps its
                // own index and notice.
                int c = i;
                btn.ButtonCallBack = () =>
                 {
                     CreateDescr(c, tempInfo);
                 };
                // Stored under the absolute index i, matching the c that the click passes to
                // CreateDescr.
                btns.Add(i, btn.Btn);

                // The first notice on each newly built page is opened straight away, so the detail
                // list always matches the current page.
                if (i == start)
                {
                    CreateDescr(start, tempInfo);
                }
            }
          
            // The pager row holds a dark backing, the previous and next arrows, and a "page/total"
            // label.
            GameObject pool= ComUICtrl.CreateObj(leftbtns.gameObject, new Vector3(0, -39f, 0f), "page");

            Goblin black = Goblin.Create(pool.transform, "black", new Vector3(-2.7132f, 0f, .5f), gbd_comm.JDAutoBg);
            black.transform.localScale = new Vector3(.4f, .25f, 1f);

            TexButton leftBtn = ComUICtrl.CreateTexButton(pool.gameObject, new Vector3(-14f, 0, -1f), 
                () =>
                {
                    // nowPage is never decreased below 1. The whole column and pager are rebuilt
                    // either way.
                    if (nowPage - 1 >= 1)
                    {
                        nowPage--;
                    }
                    LeftBtns();
                },
                string.Empty,
                "CommonBtnUI/jiantou",
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center,
                FontSize.None, 30, false, 1.5f, -1.5f);
            // Turning it 180 degrees about Y mirrors the same arrow texture into a left-pointing
            // arrow.
            leftBtn.transform.Rotate(new Vector3(0f, 180f, 0f));
            leftBtn.transform.localScale = new Vector3(0.55f, 0.55f, 1f);

            TexButton rightBtn = ComUICtrl.CreateTexButton(pool.gameObject, new Vector3(14f, 0, -1f),
                () =>
                {
                    // pageCount is the value captured in this LeftBtns call. It is still correct
                    // because the notices are filtered again on every rebuild.
                    if (nowPage + 1 <= pageCount)
                    {
                        nowPage++;
                    }
                    LeftBtns();
                },
                string.Empty,
                "CommonBtnUI/jiantou",
                SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Center,
                FontSize.None, 30, false, 1.5f, -1.5f);
            rightBtn.transform.localScale = new Vector3(0.55f, 0.55f, 1f);

            ComUICtrl.CreatText(pool.gameObject, 
                new Vector3(0, 0, -1f), 
                "pageinfo",
                string.Format("{0}/{1}", nowPage, pageCount), Color.white, FontSize.None, 
                SpriteText.Anchor_Pos.Middle_Center); 
            // The arrows are disabled at the ends. With a single page, both are grayed and lose
            // their callbacks.
            if (nowPage == 1)
            {
                leftBtn.SetGray();
                leftBtn.ButtonCallBack = null;
            }
            if (nowPage == pageCount)
            {
                rightBtn.SetGray();
                rightBtn.ButtonCallBack = null;
            }

        }
    }

    /// <summary>
    /// Throws away any previous detail list and builds a new one. Rows are added in this order:
    /// title, time, explain header, body text, reward header, cards, equipment, link, the claim
    /// button, and a hint line.
    /// </summary>
    void CreateDescrScroll(Activity.NoticeInfo info)
    {
        if (descrList != null)
        {
            Destroy(descrList.gameObject);
        }

        descrList = CreateScrollList(gameObject,
                          new Vector3(TextBg.transform.localPosition.x + 1.31f, 9.103735f, -5),
                          "DescrList", new Vector2(78f, 104f), false, UIScrollList.ORIENTATION.VERTICAL, 2f);

        UIListItemContainer smallTitleCon = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        smallTitle = ComUICtrl.CreatText(smallTitleCon.gameObject, new Vector3(0f, 0, -1f), "SmallTitle",
                MLString.TIAOZHAN_ORANGE + info.Title,
                Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
        descrList.AddItem(smallTitleCon);

        UIListItemContainer dateCon = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        string timeStr = string.Empty;
        // If the span from STime to ETime is below the threshold, the notice's own Time text is
        // shown; otherwise the no-limit text is shown.
        if (info.ETime - info.STime < 31536000)
        {
            timeStr = MLString.TIAOZHAN_BLUE + info.Time;
        }
        else
        {
            timeStr = MLString.TIAOZHAN_BLUE + MLString.ACTIVITY_TIME_NOLIMITE;
        }
        date = ComUICtrl.CreatText(dateCon.gameObject, new Vector3(0f, 0f), "Date",
            timeStr,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        descrList.AddItem(dateCon);


        UIListItemContainer descrConBg = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

        ComUICtrl.CreatText(descrConBg.gameObject, new Vector3(-38.87555f, 0f), "Descr",
            MLString.ACTIVITY_EXPLAIN,
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left); 
        descrList.AddItem(descrConBg);

        UIListItemContainer descrCon = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

        string sshow = info.Descr;
        int urlIndex = info.Descr.IndexOf("http");
        string url = string.Empty;
        if (urlIndex > -1)
        {
            string temp = info.Descr.Substring(urlIndex);
            sshow = info.Descr.Substring(0, urlIndex);

            int j = 0;
            for (; j < temp.Length; j++)
            {
                if (char.IsWhiteSpace(temp[j]))
                {
                    break;
                }
            }
            if (j > 0)
            {
                url = temp.Substring(0, j);
                sshow += temp.Substring(j);
            }
            else
            {
                url = temp;
            }
        }

        // This width is shared by the body text and the link button, so both wrap to the same
        // column.
        float descrWidth = 75;

        descr = ComUICtrl.CreatText(descrCon.gameObject, new Vector3(-38.87555f, 0f), "Descr",
            sshow,
            Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, 
            SpriteText.Alignment_Type.Left, descrWidth);
        
        descrList.AddItem(descrCon);

        // The reward header is added only when there is at least one card or one equipment entry.
        // CreateCards and CreateEquip check for null themselves.
        if(info.Cards!=null)
            if ((info.Cards.Card != null && info.Cards.Card.Count != 0) ||
                 (info.Cards.Equip != null && info.Cards.Equip.Count != 0))
            {
                UIListItemContainer con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
                ComUICtrl.CreatText(con.gameObject, new Vector3(0f, 0), "KaPai_JiangLi", MLString.TIAOZHAN_ORANGE + MLString.KaPai_JiangLi,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);

                Goblin strip = Goblin.CreateSimple(con.transform, new Vector3(1.27422f, -4.522552f, 0f), "CommonBtnUI/BaiXian", null, GBE_Anchor.MiddleCenter);
                strip.transform.localScale = new Vector3(0.6187147f, 0.4178271f, 1);

                descrList.AddItem(con);
            }


        CreateCards(info.Cards);
        CreateEquip(info.Cards);

        // The link row is added after the rewards, with a button that opens url.
        if (urlIndex > -1)
        {
            UIListItemContainer linkCon = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ComUICtrl.CreateButtonText(linkCon.gameObject,
                new Vector3(-38f, 0, 0f),
                () => 
                {
                    UnityEngine.Application.OpenURL(url);
                },
                url, Color.yellow,
                FontSize.None, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 0, null, descrWidth);
            descrList.AddItem(linkCon);

        }
        UIListItemContainer Iknow_Con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        TexButton btn_iKnow=ComUICtrl.CreateTexButton(Iknow_Con.gameObject, new Vector3(0, -10f, 0), null,
            string.Empty, "HuoDong/praise", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
            FontSize.None, 30, false, 1f, -1.5f);
        // Iknow == 1 means the notice was already acknowledged, so the claim button is grayed with
        // no action.
        if (info.Iknow == 1)
        {
            btn_iKnow.SetGray();
            btn_iKnow.ButtonCallBack = null;
        }
        else
        {
            btn_iKnow.ButtonCallBack = () =>
                {
                    // The server reply's "Reward" field is turned into a bagReward and shown in a
                    // BaoXiang panel. In the callback given to SetData, the button is grayed and
                    // info.Iknow is set, so a rebuild from the same info shows it as claimed.
                    WebRequestHelper.ActivityIknow(info.ID, (JsonData msg) =>
                        {
                            bagReward rewardInfo = GameDataMng.JsonToObject<bagReward>(msg["Reward"]);
                            BaoXiang view =MyPanelBase.CreatePanel<BaoXiang>(
                                transform, new Vector3(0f, 0f, -37f));
                            view.SetData(rewardInfo, () => 
                            {
                                btn_iKnow.SetGray();
                                btn_iKnow.ButtonCallBack = null;
                                info.Iknow = 1;

                            });  
                        }); 
                };
        }
        descrList.AddItem(Iknow_Con);

        UIListItemContainer con2 = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        float offerIKnowInfo = 0;
        // The Vietnamese layout moves the hint slightly left and tightens its character spacing
        // below.
        if (GameConfig.Language == LanguageType.VN)
        {
            offerIKnowInfo = -1.1271f;
        }
        var lbl_iKnow=ComUICtrl.CreatText(con2.gameObject, new Vector3(offerIKnowInfo, 0, 0f), "iknow_info",
       MLString.HUODONG_IKNOW_INFO, Color.yellow, FontSize.SHI,
       SpriteText.Anchor_Pos.Middle_Center);
        descrList.AddItem(con2);
        if (GameConfig.Language == LanguageType.VN)
        {
            lbl_iKnow.characterSpacing = 0.95f;
        }

        
    }
    /// <summary>
    /// Adds one list row per card id in info.Card that exists in CardAllInfo; unknown ids are
    /// skipped. Each row holds a card prefab plus stat lines spaced attractY apart, starting at
    /// attractX (used as the y value): 19, 12, 5, -2, -9.
    /// </summary>
    void CreateCards(bagReward info)
    {
        if (info == null)
        {
            return;
        }
        if (info.Card != null && info.Card.Count != 0)
        {
            CardOrgAttr card = null;
            foreach (var item in info.Card)
            {
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out card))
                {
                    UIListItemContainer con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

                    var cardInfo = ZhenRongItem.SelectInfo(GameInfoHelp.getOneCardInfo(card));
                                           
                    GB_Goblin_Info mCreatData = new GB_Goblin_Info(cardInfo);
                    mCreatData.SetCellTexture("Cards/" + card.Image, 1);
                    mCreatData.SetCellTexture("CardBG/" + card.ImageBg, 0);
                    mCreatData.SetCellTexture("card_kuang_" + card.Grade, 2);

                    Card317 cardPfb = ComUICtrl.CreateComponent<Card317>(con.transform, new Vector3(-16.8709f, 0f));
                    cardPfb.transform.localScale = new Vector3(0.5617289f, 0.5617289f, 1);
                    cardPfb.Init(card.ID, true);
                    
                    float attractX = 19f;
                    float attractY=7;
                    string valueColor="[#00ff00]";

                    float descrX;
                    float descrWidth;
                    // Thai text gets a narrower defense-line width and, below, tighter line
                    // spacing.
                    if (GameConfig.Language == LanguageType.TH)
                    {
                        descrX = 4.9407f;
                        descrWidth = 34;
                    }
                    else
                    {
                        descrX = 6.2402f;
                        descrWidth = 100;
                    }
                    ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX, 0f), "ATTACK_MAX",
                        MLString.ATTACK_MAX + " " + valueColor + card.AttackAll,
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);

                    SpriteText text = ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX - attractY, 0f), "DEFENSE_MAX",
                        MLString.DEFENSE_MAX + " " + valueColor + card.DefenceAll,
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left, SpriteText.Alignment_Type.Left, descrWidth);
                    if (GameConfig.Language == LanguageType.TH)
                    {
                        text.SetLineSpacing(0.53f);
                    }
                    else
                    {
                        text.SetLineSpacing(0.8f);
                    }

                    ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX - attractY * 2, 0f), "HP_MAX", 
                        MLString.HP_MAX + " " + valueColor + card.HPAll,
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);

                    // The two skill lines, label and name, are added only when the card's
                    // OrgSkill1 is found in CardSkill.
                    OneSkillInfo skill = null;
                    if (GameDataMng.GameInfo.CardSkill.TryGetValue(card.OrgSkill1, out skill))
                    {
                        ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX - attractY * 3, 0f), "JI_NENG",
                            MLString.JI_NENG,
                            Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);

                        ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX - attractY * 4, 0f), "JI_NENG",
                            valueColor + skill.Name,
                            Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);
                    }
                    descrList.AddItem(con);
                }
            }
        }
    }

    /// <summary>
    /// Places grade stars 7.56874 apart, starting at x -30.39709. Grade 3 gives x ≈ -30.397,
    /// -22.828 and -15.260. A grade of 0 or less adds none.
    /// </summary>
    void CreatStar(Transform parent, int grade)
    {
        float x = -30.39709f;
        for (int i = 0; i < grade; i++)
        {
            Vector3 pos = new Vector3(x, -30.27364f, -5f);
            Goblin.CreateSimple(parent, pos, "CardGroupItem/Star2", null, GBE_Anchor.MiddleCenter);
            x += 7.568740f;
        }
    }

    /// <summary>
    /// Same pattern as CreateCards for info.Equip, using the Equip table. The row shows the
    /// equipment picture with grade stars, and three lines at y 12, 5 and -2: the max attribute,
    /// the ZhuanJin_Card text, and the GetRangCard result.
    /// </summary>
    void CreateEquip(bagReward info)
    {
        if (info == null)
        {
            return;
        }
        if (info.Equip != null && info.Equip.Count != 0)
        {

            EquipOrgAttr card = null;
            foreach (var item in info.Equip)
            {
                if (GameDataMng.GameInfo.Equip.TryGetValue(item.Key, out card))
                {
                    UIListItemContainer con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
                    GB_Goblin_Info mCreatData = new GB_Goblin_Info(ZhenRongItem.SelectInfo(GameInfoHelp.GetOneEquipInfo(card)));
                    mCreatData.SetCellTexture("Equips/" + card.Image, 1);
                    mCreatData.SetCellTexture(string.Format ("EquipBG/type_{0}_{1}",card.Type, card.Grade), 0);
                    mCreatData.SetCellTexture("card_kuang_" + card.Grade, 2);
                    Goblin cardGb = Goblin.Create(con.transform, "Card", new Vector3(-16.8709f, 0f), mCreatData);
                    cardGb.transform.localScale = new Vector3(0.5617289f, 0.5617289f, 1);

                    CreatStar(cardGb.transform, card.Grade);
                    
                    float descrX = 6.2402f;
                    float attractX = 12;
                    float attractY = 7;
                    string valueColor = "[#00ff00]";
                    ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX, 0f), "ATTACK_MAX",
                        EquipEffect.GetAttrStr_Max(card.Type) + " " + valueColor + GameInfoHelp.GetOneEquipInfo(card).AttributeMax,
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);

                    ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX - attractY, 0f), "DEFENSE_MAX",
                        MLString.ZhuanJin_Card,
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);

                    // Passed by ref because JianDingPage.GetRangCard takes a ref bool.
                    bool notCreat = true;
                    ComUICtrl.CreatText(con.gameObject, new Vector3(descrX, attractX - attractY * 2f, 0f), "HP_MAX",
                        valueColor + JianDingPage.GetRangCard(GameInfoHelp.GetOneEquipInfo(card), ref notCreat),
                        Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Left);

                    descrList.AddItem(con);
                }
            }
        }
    }
    
    /// <summary>
    /// cnt is the absolute notice index used as the key in btns. The matching button gets state 5
    /// and every other button on the page gets state 1.
    /// </summary>
    void CreateDescr(int cnt, Activity.NoticeInfo info)
    {
        CreateDescrScroll(info);
        foreach (var item in btns)
        {
            if (item.Key != cnt)
            {
                item.Value.SetButtonState(1);
            }
            else
            {
                item.Value.SetButtonState(5);
            }
        }
    }

    /// <summary>
    /// Adds one HuoDongItem per shown notice to the main scrollList. Each item carries the notice's
    /// dictionary key as activityID.
    /// </summary>
    void SetList()
    {
        foreach (var item in GameDataMng.UserInfo.Activity.Notice)
        {
            if (item.Value.Show == 0)
            {
                continue;
            }
            HuoDongItem intanceItem = ComUICtrl.CreateComponent<HuoDongItem>(this.transform, Vector3.zero);
            intanceItem.activityID = item.Key;
            scrollList.AddItem(intanceItem);
        }
    }


    /// <summary>
    /// Decides whether to prompt the player to register or bind. By default it uses the
    /// quick-register flag; on Gfan it uses "not bound" and different text. The dialog is shown
    /// only if BindAfterLogin is false and EnableBangDingTiShi allows it.
    /// </summary>
    void showRegisterPageOnce()
    {
        bool showRegisterInfoPage = LoginHistory.Instance().GetInfo().IsQuickRegister;
        string registerInfo = MLString.LI_JI_ZHU_CE;
        if (GameConfig.PlatformType == PlatformType.Gfan)
        {
            showRegisterInfoPage =!PlatformFactory.getPlatformHelper().IsBind();
            registerInfo = MLString.WanShanXinXi;
        }
        if (showRegisterInfoPage && !LoadingUIMeths.BindAfterLogin && GameConfig.EnableBangDingTiShi())
        {
            // For this third party with Korean, the dialog offers binding and, as a second action,
            // the register panel.
            if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language == LanguageType.KR)
            {
                ComUICtrl.CreateDialog(gameObject,
                 MLString.GT_ZhuCe,
                 MLString.FACEBOOK_BANGDING,
                 () =>
                 {
                     PlatformFactory.getPlatformHelper().Bind();
                 },
                 MLString.LI_JI_ZHU_CE,
                 () => { MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0f, 0f, -10f)); },
                 -501f,false, string.Empty, true);
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject,
                MLString.GT_ZhuCe,
                registerInfo,
                () =>
                {
                    // With no platform, the confirm action opens the register panel; otherwise it
                    // starts platform binding. The later button has no action.
                    if (GameConfig.PlatformType == PlatformType.None)
                    {
                        RegisterPanel registerPanel = MyPanelBase.CreatePanel<RegisterPanel>(
                            transform, new Vector3(0f, 0f, -10f));

                    }
                    else
                    {
                        PlatformFactory.getPlatformHelper().Bind();
                    }
                },
                MLString.SHAO_HOU_ZAI_SHUO,
                null, -501f,false, string.Empty, false);
            }
        }
        // Cleared whether or not a dialog was shown, so it affects only one check.
        LoadingUIMeths.BindAfterLogin = false;
    }
}
