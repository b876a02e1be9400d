/*
 * Builds the union home screen from the data in GameDataMng.UserInfo.Union: an experience bar,
 * member-count and rank boxes, an info board, nine buttons leading to union sub-panels, and, for
 * members whose PLevel is 1 or 2, an assistant dialog for auto-admit, signature, notice and
 * renaming. Start sets the parent UnionPage header, then CreateUIs builds every element with the
 * link buttons disabled, then FillUIs enables them. Server calls go through WebRequestHelper:
 * upgrade, pending applications (whose reply also carries the rank), auto-admit and rename. Update
 * rewrites the notice text every frame.
 */
using System;
using System.Collections.Generic;
using LitJson;
using ProtoBuf;
using UnityEngine;

internal class UnionHomePage : UnionPageBase
{
    /// <summary>
    /// Prefix for the sprite paths of this page, such as "Union/Home/btn_junku".
    /// </summary>
    const string MainPath = "Union/Home/";
    const int BtnOffset = -10;
    private ImageButton _btnQuanXian;
    private ImageButton _btnTuanYuan;
    private ImageButton _btnNeiZheng;
    private ImageButton _btnShenMiao;
    private ImageButton _btnJunKu;
    private ImageButton _btnZhanZheng;
    private ImageButton _btnYunLiang;
    private ImageButton _btnChengYuan;
    private ImageButton _btnPaiming;
    /// <summary>
    /// Drives the experience bar; it is set up once in CreateUIs.
    /// </summary>
    private ProChanged _changed;
    /// <summary>
    /// Kept so OnShowPromise can replace the rank shown by MemAndRank with the rank string from the
    /// server reply.
    /// </summary>
    private SpriteText _rankText;
    /// <summary>
    /// Notice line on the info board; it is created empty and filled by Update.
    /// </summary>
    private SpriteText _gonggao;
    /// <summary>
    /// Auto-admit toggle inside the assistant dialog; ChangeAutoState flips it and the dialog's
    /// close button reads it.
    /// </summary>
    private StateButton _autoJoinBtn;
    /// <summary>
    /// Backing list for ConfigList, built on first access.
    /// </summary>
    List<LinkConfig> _configList;

    public override bool BG_Black
    {
        get { return false; }
    }

    /// <summary>
    /// Back returns to the main home screen.
    /// </summary>
    public override void BackCallback()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    /// <summary>
    /// Start labels the left button as union upgrade, so this runs the upgrade. Three checks run in
    /// order (permission, maximum level when NextLevelInfo is null, and enough experience); the
    /// first one that fails shows its tip and stops. UnionUpgradePage is given the union data
    /// before the request is sent, so the panel that UpgradeCallback opens already has its info.
    /// </summary>
    public override void HelpCallback()
    {
        UnionInfo tempInfo = GameDataMng.UserInfo.Union;
        if (!tempInfo.UnionMember.CanUpgradeUnion)
        {
            ComUICtrl.CreatePopTip(MLString.UnionUpgrade_Limit);
            return;
        }
        if (tempInfo.NextLevelInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.UnionUpgrade_MaxLevel);
            return;
        }
        if (tempInfo.ExpNeeded > tempInfo.Exp)
        {
            ComUICtrl.CreatePopTip(MLString.UnionUpgrade_LackOfExp);
            return;
        }
        UnionInfo upgradeInfo = GameDataMng.UserInfo.Union;
        UnionUpgradePage.Init(upgradeInfo);
        // The upgrade panel is not opened here; it opens only when the reply reports success.
        WebRequestHelper.UnionUpgrade(UpgradeCallback);
    }

    /// <summary>
    /// Only a "result" of exactly "Succeed" opens the upgrade panel at z -400; any other result
    /// leaves the page unchanged.
    /// </summary>
    private void UpgradeCallback(JsonData data)
    {
        string result = (string)data["result"];
        if (result == "Succeed")
        {
            MyPanelBase.CreatePanel<UnionUpgradePage>(transform, new Vector3(0, 0, -400));
        }
    }

    /// <summary>
    /// The parent header is set first, then the UI is created, then the buttons are enabled;
    /// FillUIs depends on the buttons that CreateUIs makes.
    /// </summary>
    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetLeftBtnText(MLString.UnionUpgrade);
        UnionPage.Inst.SetTitle(string.Format(MLString.UnionInfo_Level3, GameDataMng.UserInfo.Union.Name, GameDataMng.UserInfo.Union.Level));
		
        CreateUIs();
        FillUIs();
    }

    private void CreateUIs()
    {
        Goblin exp_Bg = Goblin.CreateSimple(transform, new Vector3(0, 86f, 0), MainPath + "expbg");
        // Default y position and width for the experience label; Thai text uses its own values and
        // line spacing.
        float _gonggaoY = 1;
        float _gonggaoOffW = 24;
        if (GameConfig.Language == LanguageType.TH)
        {
            _gonggaoY = -0.5542f;
            _gonggaoOffW = 25;
        }
        SpriteText exp = ComUICtrl.CreatText(exp_Bg.gameObject, new Vector3(-61.29098f, _gonggaoY, -2), "exp", MLString.UnionRank_Score, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, _gonggaoOffW);
        if (GameConfig.Language == LanguageType.TH)
        {
            exp.SetLineSpacing(0.4f);
        }
        ImageProgressBar proBar = ComUICtrl.CreatUIProgressBarBtn(exp_Bg.gameObject, new Vector3(12, 1, -1), MainPath + "bar_long", 50, ProgressBarType.blue);
        _changed = exp_Bg.gameObject.AddComponent<ProChanged>();

        SpriteText expText = ComUICtrl.CreatText(proBar.gameObject, new Vector3(0, 0, -1), "exp", "");
        // The experience config maps a union level to the experience that level needs. A level
        // missing from the dictionary makes the indexer throw.
        int _exp = GameDataMng.UserInfo.Union.Exp;
        Dictionary<int, int> _expConfig = GameDataMng.GameInfo.UnionConfig.ExpConfig;
        float _statusVal = _expConfig[GameDataMng.UserInfo.Union.Level];
        // A requirement of 0 marks the top level: the bar is full and the text reads "MAX".
        // Otherwise, for example, 300 exp with a requirement of 1200 gives a bar value of 0.25 and
        // the text "300/1200".
        if (Mathf.Approximately(_statusVal, 0))
        {
            _changed.Init(proBar, 1f, 1f, 1f);
            expText.Text = "MAX";
        }
        else
        {
            _statusVal = (float)_exp / _statusVal;
            _changed.Init(proBar, _statusVal, _statusVal, 1f);
            expText.Text = string.Format("{0}/{1}", _exp, _expConfig[GameDataMng.UserInfo.Union.Level]);
        }
        // Builds the rest of the page, each part at its own z depth. MemAndRank must run before
        // the applications request below, because its reply writes to _rankText.
        MemAndRank(-1);
        GongGaoLan(-1);
        ChiefAssist(-5);
        PanelLinks(-1);

        // Only members allowed to handle applications fetch them, so only they get the server rank
        // update.
        if (GameDataMng.UserInfo.Union.UnionMember.CanPromise)
        {
            WebRequestHelper.ShowPromise(OnShowPromise, GameDataMng.UserInfo.Union.ID);
        }
    }
    /// <summary>
    /// Shows a tip for pending join applications. The tip's button slides from x -90 to -40 over
    /// one second, and clicking it opens the Apply panel with the parsed list. With more than 10
    /// applicants the count text is swapped for a fixed message. The rank text is set from the
    /// reply whether or not anyone applied.
    /// </summary>
    private void OnShowPromise(JsonData msg)
    {
        UnionApplyItemSet itemSet = GameDataMng.JsonToObject<UnionApplyItemSet>(msg);
        if (itemSet.PlayerInfo.Count > 0)
        {
            string text = string.Format(MLString.UnionApplyTip, itemSet.PlayerInfo.Count);
            if (itemSet.PlayerInfo.Count > 10)
            {
                text = MLString.UnionApplicationOver10;
            }
            TexButton b = ComUICtrl.CreateTexButton(gameObject, new Vector3(-90, 13.22147f), delegate
            {
                UnionPage.Inst.SwitchPanel(UnionPanel.Apply, itemSet);
            }, text, "Union/Home/tishi_bg", SpriteText.Anchor_Pos.Left_Bottom, SpriteText.Alignment_Type.Middle, FontSize.SML, 35, false, 1f, -1.5f);
            b.spriteText.LocalPosition = new Vector3(-23, 0, -1);
            iTween.MoveTo(b.gameObject, new Vector3(-40, 13.22147f), 1f);
        }
        _rankText.Text = (string)msg["Rank"];
    }

    private void MemAndRank(float z)
    {
        UnionInfo unioninfo = GameDataMng.UserInfo.Union;
        // Member box text is "current/max", for example "12/30"; clicking it opens the member
        // panel.
        CreateOneInfo(new Vector3(-45.5f, 74.5f, z), MLString.UnionMemberList, string.Format("{0}/{1}", unioninfo.MemberNum, unioninfo.MemberNumMax),
            delegate { UnionPage.Inst.SwitchPanel(UnionPanel.Member); });

        // The rank box shows the rank number when it is above 0 and the NOTHING text otherwise;
        // clicking it opens the rank panel.
        _rankText = CreateOneInfo(new Vector3(45.5f, 74.5f, z), MLString.UnionRank, unioninfo.Rank > 0 ? unioninfo.Rank.ToString() : MLString.NOTHING,
            delegate { UnionPage.Inst.SwitchPanel(UnionPanel.Rank); });
    }

    /// <summary>
    /// Info board: a title plus four icon rows (chief, contribution, post, medal) and the notice
    /// line.
    /// </summary>
    private void GongGaoLan(float z)
    {
        #region 背景
        Goblin gongGaoBg = Goblin.CreateSimple(transform, new Vector3(0, 45.19896f, z), MainPath + "gg_bg");

        #endregion
        ComUICtrl.CreatText(gongGaoBg.gameObject, new Vector3(0, 24.23343f, -1), "UnionName", MLString.UnionInfo, Color.white);

        GameObject chairmanName = ComUICtrl.CreateObj(gongGaoBg.gameObject, new Vector3(-54, 12, -1), "ChairmanName");
        Goblin.CreateSimple(chairmanName.transform, new Vector3(0, 0, -1), MainPath + "ico_tongshuai");
        // The format string receives a yellow colour code for the label and the white colour code
        // joined to the value.
        ComUICtrl.CreatText(chairmanName.gameObject, new Vector3(4.7871f, 0, -2), "ChairText", string.Format(MLString.UnionChief, MLString.COMMON_YELLOW, MLString.COMMON_WHITE + GameDataMng.UserInfo.Union.ChairmanName));

        GameObject buyPoint = ComUICtrl.CreateObj(gongGaoBg.gameObject, new Vector3(-54, 2, -1), "BuyPoint");
        Goblin.CreateSimple(buyPoint.transform, new Vector3(0, 0, -1), MainPath + "ico_gongxian");
        ComUICtrl.CreatText(buyPoint.gameObject, new Vector3(4.7871f, 0, -2), "content", string.Format(MLString.UnionMyAttribute, MLString.COMMON_YELLOW, MLString.COMMON_WHITE + GameDataMng.UserInfo.Union.UnionMember.BuyPoint));

        GameObject position = ComUICtrl.CreateObj(gongGaoBg.gameObject, new Vector3(16, 12, -1), "Position");
        Goblin.CreateSimple(position.transform, new Vector3(0, 0, -1), MainPath + "ico_zhiwei");
        // x position of the medal row; Thai moves it to 12.5.
        float posX = 16;
        if (GameConfig.Language == LanguageType.TH)
        {
            posX = 12.5f;
        }
        SpriteText posText = ComUICtrl.CreatText(position.gameObject, new Vector3(4.7871f, 0, -2), "Position", string.Format(MLString.UnionMyPost, MLString.COMMON_YELLOW));
        // The post badge is placed just past the end of the post label (label x + label width +
        // 1.27) and anchored middle-right. Its sprite comes from PLevel, so PLevel 2 loads
        // "Union/Home/junxian_2".
        Goblin.CreateSimple(position.transform, new Vector3(posText.transform.localPosition.x + posText.boundary.x + 1.27f, 0, -1),
            MainPath + "junxian_" + GameDataMng.UserInfo.Union.UnionMember.PLevel, null, GBE_Anchor.MiddleRight);
        

        GameObject medal = ComUICtrl.CreateObj(gongGaoBg.gameObject, new Vector3(posX, 2, -1), "Medal");
        Goblin.CreateSimple(medal.transform, new Vector3(0, 0, -1), MainPath + "ico_jinpai");
        ComUICtrl.CreatText(medal.gameObject, new Vector3(4.7871f, 0, -1), "content", string.Format(MLString.UnionMyMedal, MLString.COMMON_YELLOW, MLString.COMMON_WHITE+GameDataMng.UserInfo.Union.UnionMember.Medal));
        // Filled each frame by Update.
        _gonggao = ComUICtrl.CreatText(gongGaoBg.gameObject, new Vector3(-1.669096f, -13.17993f, -1), "UnionNotice", "", Color.yellow);
    }

    /// <summary>
    /// Creates one clickable info box and returns its value text so the caller can change it later.
    /// The box starts off to one side and tweens to pos over 2 seconds. For Korean or Thai,
    /// left-side boxes place the value as a child of the label, right after the label's width; all
    /// other cases use fixed label and value positions.
    /// </summary>
    private SpriteText CreateOneInfo(Vector3 pos, string text1, string text2, Action act)
    {
        ImageButton bKuang = ComUICtrl.CreateImageButton(gameObject, pos, "MainPageInfo/kuang", act, "",SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        // Boxes with x > 0 start at x 87.36 and the others at -87.36, so each slides inward; the
        // rank box at 45.5 starts at 87.36.
        bKuang.transform.localPosition = new Vector3(pos.x > 0 ? 87.36163f : -87.36163f, pos.y, pos.z);
        iTween.MoveTo(bKuang.gameObject, pos, 2);
        if (GameConfig.Language == LanguageType.KR || GameConfig.Language == LanguageType.TH)
        {
            if (pos.x < 0)
            {
                SpriteText tip1 = ComUICtrl.CreatText(bKuang.gameObject, new Vector3(-18.637f, 0, -1), "Tip",
                    text1, new Color(1, 0.8666667f, 0.254902f));
                float tipx = 0f;
                if (GameConfig.Language == LanguageType.TH)
                {
                    tip1.characterSpacing = 0.88f;
                    tipx = -1;
                }
                // The value starts at the label's right edge, pulled 1 unit left for Thai, with a
                // leading space.
                return ComUICtrl.CreatText(tip1.gameObject, new Vector3(tip1.boundary.x + tipx, 0, -1), "Info",
                    " " + text2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left);
            }
        }
        ComUICtrl.CreatText(bKuang.gameObject, new Vector3(-16.03761f, 0, -1), "Tip",
            text1, new Color(1, 0.8666667f, 0.254902f));
        return ComUICtrl.CreatText(bKuang.gameObject, new Vector3(16.6f, 0, -1), "Info",
            text2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Right_Bottom);

    }

    /// <summary>
    /// Only PLevel 1 or 2 get the assistant button. Each click builds a new modal dialog 100 units
    /// in front of z under this page; its close button destroys it.
    /// </summary>
    private void ChiefAssist(float z)
    {
        int palyLevel = GameDataMng.UserInfo.Union.UnionMember.PLevel;
        if (palyLevel == 1 || palyLevel == 2)
        {
            ImageButton bAssist = ComUICtrl.CreateImageButton(gameObject, new Vector3(55, 30, z), MainPath + "btn_xiaomishu", () =>
            {
                GameObject assistObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, z - 100), "AssistObj");
                ComUICtrl.CreatBlackBgFullScreen(assistObj);
                Goblin msgBoxBg = Goblin.CreateSimple(assistObj.transform, new Vector3(0, 0, -1), "CommonBg/MsgBoxBg");
                Goblin.CreateSimple(msgBoxBg.transform, new Vector3(-53.3f, 11, -1), "Help/newPlayerGuide1");
                ComUICtrl.CreatText(msgBoxBg.gameObject, new Vector3(0, 25.3f, -1), "AssistTitle", MLString.Union_XiaoMiShu, Color.white);

                float yy = -21;
                ComUICtrl.CreatText(msgBoxBg.gameObject, new Vector3(yy, 9, -1), "AutoText", MLString.Union_AutoAdmit, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left);
                // Initial toggle state comes from the stored AutoAdmit value; clicks only change
                // the local state through ChangeAutoState.
                _autoJoinBtn = ComUICtrl.CreateStateButton(msgBoxBg.gameObject, new Vector3(29.4f, 9, -1), "CommonBtnUI/select_big", ChangeAutoState);
                _autoJoinBtn.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                _autoJoinBtn.SetButtonState(GameDataMng.UserInfo.Union.AutoAdmit);

                // Opens the signature editor with a 40-character limit. Joining with "" turns a
                // null Introduce into an empty string.
                ComUICtrl.CreateTexButton(msgBoxBg.gameObject, new Vector3(-7.7f, -5.5f, -1), () =>
                {
                    LeaveMessageUI uiTmp = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0, 0, -220));
                    uiTmp.LeftLetterNum = 40;
                    uiTmp.SetOrgInfo_UnionSign(GameDataMng.UserInfo.Union.ID, "" + GameDataMng.UserInfo.Union.Introduce, msg =>
                    {
                        ComUICtrl.CreatePopTip(MLString.UnionEdit_Success);
                    });
                }, MLString.Union_ChangeSign).StableScale = new Vector3(0.71f, 0.71f, 1);
                // Opens the notice editor with a 50-character limit.
                ComUICtrl.CreateTexButton(msgBoxBg.gameObject, new Vector3(-7.7f, -19, -1), () =>
                {
                    LeaveMessageUI uiTmp = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0, 0, -220));
                    uiTmp.LeftLetterNum = 50;
                    uiTmp.SetOrgInfo_UnionGongGao(GameDataMng.UserInfo.Union.ID, GameDataMng.UserInfo.Union.Notice, msg =>
                    {
                        ComUICtrl.CreatePopTip(MLString.UnionEdit_Success);
                    });
                }, MLString.Union_ChangeGongGao).StableScale = new Vector3(0.71f, 0.71f, 1);
                
                // Close: when the toggle differs from the stored AutoAdmit, the new state is sent
                // first and the dialog is destroyed only in the reply callback. When nothing
                // changed, it closes at once.
                ComUICtrl.CreateImageButton(msgBoxBg.gameObject, new Vector3(57, 25, -1), "ZhaoMuUI/botton_guanbi", () =>
                {
                    int _auto = _autoJoinBtn.getState();
                    if (GameDataMng.UserInfo.Union.AutoAdmit != _auto)
                    {
                        WebRequestHelper.UnionSetAutoAdmitState(msg =>
                        {
                            UnityEngine.Object.Destroy(assistObj);
                        }, _auto, GameDataMng.UserInfo.Union.ID);
                    }
                    else
                    {
                        UnityEngine.Object.Destroy(assistObj);
                    }
                });
                // Renaming needs at least one union rename item in userItem; otherwise a shortage
                // tip is shown. The rename dialog is a child of the assistant dialog, so
                // destroying that dialog also removes it.
                ComUICtrl.CreateTexButton(msgBoxBg.gameObject, new Vector3(28, -5.5f, -1), () =>
                {
                    int _num;
                    if (GameDataMng.UserInfo.userItem.TryGetValue(
                        (int
                            )
                            eHyItemType.ITEM__UNION__CHANGENAME,
                        out _num) && _num > 0)
                    {
                        GameObject nameObj = ComUICtrl.CreateObj(assistObj, new Vector3(0, 0, -10), "NameObj");
                        ComUICtrl.CreatBlackBgFullScreen(nameObj, Vector3.zero, 0);
                        Goblin bgs = Goblin.CreateSimple(nameObj.transform, new Vector3(0, 0, -5), "CommonBg/MsgBoxBg");
                        bgs.SetFadeInTime(0f);
                        ComUICtrl.CreatText(bgs.gameObject, new Vector3(0, 25.3f, -1), "ChangNameTip", MLString.UnionCreate_TipText, Color.white);
                        SingleLineField theTextField = ComUICtrl.CreateComponent<SingleLineField>(bgs.transform,
                            new Vector3(0, 4, -10));
                        theTextField.Width = 450;
                        theTextField.TipText = GameDataMng.UserInfo.Union.Name;
                        // The field shows the current name as its hint and accepts up to 10
                        // characters.
                        theTextField.MaxLength = 10;
                        ComUICtrl.CreateTexButton(bgs.gameObject, new Vector3(0, -14, -1), () =>
                        {
                            // A reply with ErrorType "1" means the name is taken. A reply without
                            // ErrorType makes the JsonData indexer throw KeyNotFoundException,
                            // which is treated as success: a tip appears, the page title becomes
                            // the entered text, and the rename dialog closes. Other ErrorType
                            // values show nothing.
                            WebRequestHelper.UnionChangeName(msg =>
                            {
                                try
                                {
                                    string tyep = (string)msg["ErrorType"];
                                    if (tyep == "1")
                                    {
                                        ComUICtrl.CreatePopTip(MLString.UnionCreate_Repeat);
                                    }
                                }
                                catch (KeyNotFoundException)
                                {
                                    ComUICtrl.CreatePopTip(MLString.Union_ChangName_Success);
                                    UnionPage.Inst.SetTitle(theTextField.Text);
                                    UnityEngine.Object.Destroy(nameObj);
                                }
                            }, GameDataMng.UserInfo.Union.ID, theTextField.Text);
                        }, MLString.XIU_GAI);
                        // Close button for the rename dialog, shown without fade-in; it destroys
                        // only the rename dialog.
                        Goblin gbtn = Goblin.CreateSimple(bgs.transform, new Vector3(57, 25, -1), "ZhaoMuUI/botton_guanbi");
                        gbtn.SetFadeInTime(0f);
                        GoblinButton.Create(gbtn, () =>
                        {
                            UnityEngine.Object.Destroy(nameObj);
                        });
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.Union_ChangName_Lack);
                    }
                }, MLString.Union_ChangName).StableScale = new Vector3(0.71f, 0.71f, 1);
            });
            // Attaches a particle effect from Resources to the assistant button, placed slightly
            // behind it.
            GameObject particleObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_button_xiaomishu", typeof(GameObject)));
            particleObj.transform.parent = bAssist.transform;
            particleObj.transform.localPosition = new Vector3(0, -1, 0.5f);
        }
    }
    /// <summary>
    /// Toggles between states 1 and 2: 1 becomes 2, 2 becomes 1, and any other value becomes 1.
    /// </summary>
    private void ChangeAutoState()
    {
        int tmpState = _autoJoinBtn.getState();
        tmpState = tmpState == 1 ? 2 : 1;
        _autoJoinBtn.SetButtonState(tmpState);
	}
	
	/// <summary>
	/// Every frame, a non-empty notice is formatted and assigned only when the text changed. An
	/// empty notice shows an edit prompt to PLevel 1 or 2 and an empty-notice text to everyone
	/// else, both in grey.
	/// </summary>
	protected override void Update()
	{
	    base.Update();
        if (GameDataMng.UserInfo.Union.Notice != string.Empty)
        {
            string str = string.Format(MLString.UnionGongGao, GameDataMng.UserInfo.Union.Notice);
            if (_gonggao.Text != str)
            {
                _gonggao.Text = string.Format(MLString.UnionGongGao, GameDataMng.UserInfo.Union.Notice);
                _gonggao.Color = Color.yellow;
            }
        }
        else
        {
            int palyLevel = GameDataMng.UserInfo.Union.UnionMember.PLevel;
            if (palyLevel == 1 || palyLevel == 2)
            {
                _gonggao.Text = MLString.UnionGongGao_Edit;
                _gonggao.Color = Color.gray;
            }
            else
            {
                _gonggao.Text = MLString.UnionGongGao_Empty;
                _gonggao.Color = Color.gray;
            }
        }
    }

    /// <summary>
    /// Link table built on first access. PanelLinks reads it by index, so reordering entries
    /// changes which field holds which button. Positions are converted from picture pixel
    /// coordinates by XYPicToLocal.
    /// </summary>
    private List<LinkConfig> ConfigList
    { get {return _configList ?? (_configList = new List<LinkConfig>((new LinkConfig[]{
        new LinkConfig(UnionPanel.Temple,"shenmiao",ComUICtrl.XYPicToLocal(560,620)),
        new LinkConfig(UnionPanel.Shop,"junku",ComUICtrl.XYPicToLocal(200,730)),
        new LinkConfig(UnionPanel.Affairs,"neizheng",ComUICtrl.XYPicToLocal(440,730)),
        new LinkConfig(UnionPanel.Battle,"zhanzheng",ComUICtrl.XYPicToLocal(80,620)),
        new LinkConfig(UnionPanel.Appoint,"quanxian",ComUICtrl.XYPicToLocal(390,485)),
        new LinkConfig(UnionPanel.Notice,"tuanyuan",ComUICtrl.XYPicToLocal(250,485)),
        new LinkConfig(UnionPanel.YunLiang,"yunliang",ComUICtrl.XYPicToLocal(320,620)),
        new LinkConfig(UnionPanel.Member,"chengyuan",ComUICtrl.XYPicToLocal(100,485)),
        new LinkConfig(UnionPanel.Rank,"paiming",ComUICtrl.XYPicToLocal(540,485))}))); } }

    /// <summary>
    /// Creates the nine link buttons under one container at depth z. They start disabled and
    /// FillUIs enables them. SetGray is called on the battle button when the union level is below
    /// the war opening level.
    /// </summary>
    private void PanelLinks(float z)
    {
        GameObject btnParent = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, z), "BtnObj");
        _btnShenMiao = oneButton(btnParent, ConfigList[0]);
        _btnNeiZheng = oneButton(btnParent, ConfigList[2]);
        _btnZhanZheng = oneButton(btnParent, ConfigList[3]);
        _btnJunKu = oneButton(btnParent, ConfigList[1]);

        _btnQuanXian = oneButton(btnParent, ConfigList[4]);
        _btnTuanYuan = oneButton(btnParent, ConfigList[5]);

        _btnYunLiang = oneButton(btnParent, ConfigList[6]);
        _btnChengYuan = oneButton(btnParent, ConfigList[7]);

        _btnPaiming = oneButton(btnParent, ConfigList[8]);

        if (GameDataMng.UserInfo.Union.Level < GameDataMng.GameInfo.UnionConfig.WarConfig.OpenLevel)
        {
            _btnZhanZheng.SetGray();
        }
    }
    /// <summary>
    /// The button sprite is "Union/Home/btn_" plus the config image, and a click switches to the
    /// config panel. The battle button also gets an overlay: an animated sequence while IsWarin is
    /// true, otherwise the static war_0 frame.
    /// </summary>
    private ImageButton oneButton(GameObject parent, LinkConfig config)
    {
        ImageButton b = ComUICtrl.CreateImageButton(parent, config.Pos, MainPath + "btn_" + config.Image, () =>
        {
            UnionPage.Inst.SwitchPanel(config.Panel);
        });
        b.controlIsEnabled = false;
        b.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        if (config.Panel == UnionPanel.Battle)
        {
            if (GameDataMng.UserInfo.Union.IsWarin)
            {
                ComUICtrl.CreateTexturesAnimation(b.gameObject, new Vector3(0, 4.5f, -1), "Union/Home/war/war", 8, 7, true);
            }
            else
            {
                Goblin.CreateSimple(b.transform, new Vector3(0, 4.5f, -1), MainPath + "war/war_0");
            }
        }
        return b;
    }
    /// <summary>
    /// Enables all nine link buttons; PanelLinks must have run first, or these fields are null.
    /// </summary>
    private void FillUIs()
    {
        _btnNeiZheng.controlIsEnabled = true;
        _btnShenMiao.controlIsEnabled = true;
        _btnZhanZheng.controlIsEnabled = true;
        _btnJunKu.controlIsEnabled = true;
        
        _btnQuanXian.controlIsEnabled = true;
        _btnTuanYuan.controlIsEnabled = true;
        
        _btnYunLiang.controlIsEnabled = true;
        _btnChengYuan.controlIsEnabled = true;
        
        _btnPaiming.controlIsEnabled = true;
    }
    /// <summary>
    /// One entry of the link table: the target panel, the sprite suffix and the local position.
    /// </summary>
    class LinkConfig
    {
        public UnionPanel Panel;
        public string Image;
        public Vector3 Pos;
        public LinkConfig(UnionPanel panel, string image, Vector3 pos)
        {
            Panel = panel;
            Image = image;
            Pos = pos;
        }
    }
}
