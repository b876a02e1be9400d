/*
 * Builds the encyclopedia hub page. It adds a title whose back button returns to the main page,
 * and three icon buttons, each with a label sprite. The buttons open the hero, combination and
 * equipment encyclopedia pages through CreatePage.
 */
using UnityEngine;

sealed class TuJianPage : PageBase
{
    #region 字段

    private Goblin GB_BG;

    #endregion

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    #region 方法
    public override void Start()
    {
        base.Start();

        #region 标题按钮

        ComUICtrl.CreateTitle2(gameObject, -10f, MLString.TU_JIAN_DA_QUAN, string.Empty,
            null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.TITLE);

        #endregion

        ImageButton imgB = ComUICtrl.CreateImageButton(gameObject, new Vector3(0f, 50f, -1f)
            , "Atlas/ico_wujiang2", () => CreatePage<WuJiangTuJianPage>(), string.Empty);
        // The label is parented to the button's transform, so it sits 28.16 units below the icon
        // and moves with it.
        Goblin.CreateSimple(imgB.transform, new Vector3(0f, -28.16f, -1f)
            , "Atlas/font_wujiang", null, GBE_Anchor.MiddleCenter);

        ImageButton imgB2 = ComUICtrl.CreateImageButton(gameObject, new Vector3(-33f, -24f, -1f)
            , "Atlas/ico_zhuhe", () => CreatePage<ZuHeTuJianPage>(), string.Empty);
        Goblin.CreateSimple(imgB2.transform, new Vector3(0f, -28.16f, -1f)
            , "Atlas/font_zhuhe", null, GBE_Anchor.MiddleCenter);

        ImageButton imgB3 = ComUICtrl.CreateImageButton(gameObject, new Vector3(33f, -24f, -1f)
            , "Atlas/ico_zhuangbei2", () => CreatePage<ZhuangBeiTuJianPage>(), string.Empty);
        Goblin.CreateSimple(imgB3.transform, new Vector3(0f, -28.16f, -1f)
            , "Atlas/font_zhuangbei", null, GBE_Anchor.MiddleCenter);
    }

    #endregion
}
