/*
 * Base for the friend pages. It keeps lastToast in step with GameDataMng.UserInfo.ToastAdd, and on
 * each Update where the two differ it rewrites the friend-count and toast texts. Subclasses must
 * create txtHaoyou and txtZuijiu before ToastAdd changes, since updateTexts writes to both.
 */
using UnityEngine;

public class HaoYouBasePage : PageBase
{
    protected SpriteText txtHaoyou;
    protected SpriteText txtZuijiu;
    protected UIScrollList scrollList;

    private int lastToast = GameDataMng.UserInfo.ToastAdd;

    public HaoYouBasePage():base()
    {
        
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override void Start()
    {
        
    }

    protected override void Update()
    {
        base.Update();

        if (lastToast != GameDataMng.UserInfo.ToastAdd)
        {
            updateTexts();
            lastToast = GameDataMng.UserInfo.ToastAdd;
        }
    }

    protected void createTitle(string title)
    {
        ComUICtrl.CreateTitle2(gameObject, -200, title, string.Empty, null, string.Empty, null, FontSize.TITLE);
    }

    protected void updateTexts()
    {
        string txtHaoyouString = string.Format(MLString.HaoYou_HaoYouShu, GameDataMng.UserInfo.FriendNum, UserInfoUtils.getMaxFriendNum());
        // The toast count is shown out of a fixed 100, while the friend count uses the limit from
        // UserInfoUtils.
        string txtZuijiuString = string.Format(MLString.HaoYou_ZuiJiuDu, GameDataMng.UserInfo.ToastAdd, 100);

        txtHaoyou.Text = txtHaoyouString;
        txtZuijiu.Text = txtZuijiuString;
    }

}
