/*
 * A modal popup over an 80 percent black full-screen backdrop, showing a title, an icon scaled to
 * double size and a description. SetData must run before Start, because Start reads text only
 * once, into the description label. The left button opens the item 34 purchase dialog with no
 * callback and leaves this popup open. The right button destroys the popup.
 */
using UnityEngine;
using System;

class TrappedPanel : PageBase
{
    string text;

    public TrappedPanel()
    {
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.8f);

        Goblin bg = Goblin.CreateSimple(this.transform, new Vector3(0, 7.75f, -1), "CommonBg/gonggongkuang_2", null, GBE_Anchor.MiddleCenter);

        Goblin fubing = Goblin.CreateSimple(bg.transform, new Vector3(0, 10f, -1), "CityFightUIInfo/maifu", null, GBE_Anchor.MiddleCenter);
        fubing.transform.localScale = new Vector3(2f, 2f, 1f);

        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 65.81598f, -1), "Title", MLString.FIGHTRESULT_XIANJING_OCCUR, Color.white, FontSize.SML);
        // A later SetData call does not change this label.
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, -40.43829f, -1), "TrapDesc", text, Color.white, FontSize.None);

        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-31.06259f, -57.46674f, -1), LeftBtnAction, MLString.GET_FUBING,
                                                 "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER);
        ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(31.06259f, -57.46674f, -1), RightBtnAction, MLString.FAN_HUI,
        "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER);
    }

    public void SetData(string text)
    {
        this.text = text;
    }

    private void RightBtnAction()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }

    private void LeftBtnAction()
    {
        this.CreatePage<cQueRenPage>().SetData(GameDataMng.GameInfo.Item[34], DaojuPageType.Buy, null);
    }
}
