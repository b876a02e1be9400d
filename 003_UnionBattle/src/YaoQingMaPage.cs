/*
 * Page that shows the user's own invite code with explanatory text in a vertical scroll list, lets
 * the user copy the code and, when a social network is configured, share it. Start builds the
 * title, framed background, hole masks and scroll list, then fills the list through addInviteCode
 * and addText and adds the bottom buttons. scrollList must exist before either add method runs,
 * which is why those calls come after CreateScrollList.
 */
using UnityEngine;

public class YaoQingMaPage : PageBase
{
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

    private UIScrollList scrollList;

    /// <summary>
    /// Goes through Unity's AndroidJavaClass to a static Java helper, so it works only in an
    /// Android player. The success tip is shown right after the call, with no result checked.
    /// </summary>
    private static void setClipboard(string text = "") {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.utils.Utility");
        jc.CallStatic("setClipboard", text);
        ComUICtrl.CreatePopTip(MLString.Copy_Success);
    }


    public override void Start()
    {
        ComUICtrl.CreatText(gameObject, new Vector3(0f, 66f, -30f), "Title", MLString.HaoYou_FaSongYaoQingMa, Color.white,
            FontSize.ENMIDTOONE,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 120f, 0,true);

        Goblin commonbg = Goblin.CreateSimple(transform, new Vector3(0f, 0f), "CommonBg/gonggongkuang_2", null, GBE_Anchor.MiddleCenter);

        // The visible window runs from 57.08 above to 45.208 below the frame's y. The list is
        // therefore 102.288 high and centered 5.936 above the frame.
        Vector2 top = new Vector2(-100f, commonbg.transform.localPosition.y + 57.08f);
        Vector2 bottom = new Vector2(100f, commonbg.transform.localPosition.y - 45.208f);

        float top_y = top.y;
        float bottom_y = bottom.y;

        ComUICtrl.CreatBlackBg(commonbg.gameObject, new Vector3(0f, 5.954407f, -1f), 18.03125f, 16.5f, 0.3f, true);

        // Both hole calls use the same top and bottom corners: once for the frame texture at depth
        // -21 and once for the page background at -19.
        ComUICtrl.DigSizeHole(gameObject, "CommonBg/gonggongkuang_2", new Vector3(0f, 0f, -21f), new Rect(0, 0f, 624, 679), top, bottom, true, true, true, true, 0.5f, false);

        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0f, 0f, -19f)
                    , new Rect(0, 0f, 640, 960), top, bottom, true, true, true, true, 0, true);

        // Converts a 640-unit screen width into local units; with a ScreenPos2LocalPos of 4, the
        // list would be 160 wide.
        float scrollWidth = 640f / UIManager.ScreenPos2LocalPos;

        scrollList = CreateScrollList(
            new Vector3(0f, (top_y + bottom_y) / 2, -5f),
            "ScrollList",
            new Vector2(scrollWidth, top_y - bottom_y),
            false, UIScrollList.ORIENTATION.VERTICAL, 2);

        scrollList.snap = true;

        // Rows appear in the order added: the code row with its copy button, then three text rows.
        addInviteCode(MLString.INVITATION_CODE_MY + GameDataMng.UserInfo.InviteCode);
        addText(MLString.YaoQingMa_TiShi);
        // BindEffectiveNum is indexed with keys 10 through 50 in steps of 10, filling the format's
        // five placeholders in that order.
        addText(string.Format(MLString.YaoQingMa_ShuoMing,
            GameDataMng.UserInfo.BindEffectiveNum[10],
        GameDataMng.UserInfo.BindEffectiveNum[20],
        GameDataMng.UserInfo.BindEffectiveNum[30],
        GameDataMng.UserInfo.BindEffectiveNum[40], GameDataMng.UserInfo.BindEffectiveNum[50]));
        addText(MLString.YaoQingMa_DangQianBangDing);

        // The close button starts centered. When any social network is configured, it moves left
        // and the send button takes the mirrored spot on the right.
        TexButton tb = ComUICtrl.CreateTexButton(gameObject,
             new Vector3(0, -56.63547f, -45f), DestroySelf,
            MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        if (GameConfig.SocialNetwork != SocialNetworkType.None) {
            tb.transform.localPosition = new Vector3(-32.29596f, -56.63547f, -45f);
            TexButton tb2 = ComUICtrl.CreateTexButton(gameObject,
                 new Vector3(32.29596f, -56.63547f, -45f), fasong,
                MLString.YaoQingMa_FaSong, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            if (GameConfig.SocialNetwork == SocialNetworkType.Facebook) {
                tb2.spriteText.transform.localScale = Vector3.one;
            }

        }
    }

    void addText(string text) {

        UIListItemContainer uc = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

        SpriteText ct = ComUICtrl.CreatText(uc.gameObject, new Vector3(-56f, 0f, -1f),
            "Content", text, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 114, 0,true);
        ct.SetLineSpacing(1);
        scrollList.AddItem(uc);
    }

    void addInviteCode(string text) {

        UIListItemContainer uc = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

        SpriteText ct = ComUICtrl.CreatText(uc.gameObject, new Vector3(-56f, 0f, -1f),
            "Content", text, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 114, 0,true);
        ct.SetLineSpacing(1);
        // The copy button is a child of the text, placed 15 units past its width and half its
        // height down from the upper-left anchor, so it follows the text's size. It copies the
        // bare InviteCode, without the label prefix.
        ComUICtrl.CreateTexButton(ct.gameObject,
            new Vector3(ct.boundary.x + 15f, -ct.boundary.y / 2f, -1), (() => {
                setClipboard(GameDataMng.UserInfo.InviteCode);
            }),
            MLString.Copy_InviteCode, "CommonBtnUI/small_botton", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);



        scrollList.AddItem(uc);
    }

    void fasong() {
        // Without a bound account, the settings page opens instead. Once an account is bound,
        // Bonus is reset to None before the share dialog is built with the code and app name.
        if (!SocialNetworkFactory.getSocialNetworkHelper().IsBind()) {
            PagesRoot.CreatePage<SettingPage>(true);
        }
        else {
            SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
            var dlg = MyPanelBase.CreatePanel<SocialNetworkDialog>(transform, Vector3.zero);
            dlg.Content = string.Format(MLString.WEI_BO_CONTENT_YAO_QING_MA, GameDataMng.UserInfo.InviteCode, MLString.GetAppName());
        }
    }
}
