/*
 * One scroll row of card fragments with a left and a right slot; the right slot is null when the
 * list has an odd count. SetData stores the two entries and the success callback, and Start2 draws
 * them, so SetData has to run first. Each slot shows a head icon, the name, one star per grade,
 * the held and required counts, and an exchange button that is enabled only when the held count
 * reaches CShred. Pressing the button checks the card limit, then sends the exchange request and
 * calls the stored callback on a "Succeed" result.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 武将碎片的 分两边的一个碎片节点,左边和右边各有一个,不够时右边为空.
/// </summary>
class HuFuNode : UIListItemContainer {
    private HuFuStu _huFuLeft, _huFuRight;

    /// <summary>
    /// 请求兑换成功时要调用的方法,在ui上添加武将信息
    /// </summary>
    private Action<CardOrgAttr> _requestAction;

    public HuFuNode() {

    }

    public void SetData(Action<CardOrgAttr> requestAction, HuFuStu huFuLeft, HuFuStu huFuRight) {
        this._requestAction = requestAction;
        this._huFuLeft = huFuLeft;
        this._huFuRight = huFuRight;
    }

    public override void Start2() {
        base.Start2();

        // The two slots sit mirrored around the row center, at -32.57 and +32.57.
        float offset_x = 32.57f;
        CreateOneHuFu(_huFuLeft, new Vector3(-offset_x, 0));
        CreateOneHuFu(_huFuRight, new Vector3(offset_x, 0));
    }

    /// <summary>
    /// 创建一个武将碎片
    /// </summary>
    private void CreateOneHuFu(HuFuStu huFu, Vector3 pos) {
        // A null right entry simply leaves that half of the row empty.
        if (huFu == null) return;

        CardOrgAttr cardInfo = huFu.CardInfo;
        int num = huFu.HoldNum;

        Goblin bg = Goblin.CreateSimple(transform, pos, "comm/HuFuBg", null, GBE_Anchor.MiddleCenter);

        Goblin ico = Goblin.Create(bg.transform, cardInfo.Name, new Vector3(-15.1701f* 0.848219f, -10.56353f* 0.848219f, -1), gbd_TiaoZhan.wujiang_Head);
        ico.SetCellTexture("Card/Head/" + cardInfo.Image, 0, 0);
        ico.transform.localScale = new Vector3(0.677f, 0.677f, 1);

        SpriteText text = ComUICtrl.CreatText(bg.gameObject, new Vector3(-31 * 0.848219f, 22.68707f * 0.848219f, -1), cardInfo.Name, MLString.COMMON_YELLOW + cardInfo.Name + " " + MLString.COMMON_WHITE + MLString.HU_FU);

        float offset_jinxing = 0;
        // Stars are 5.5 units apart: grade 3 puts them at x 0.31, 5.81 and 11.31 under the name
        // text.
        for (int i = 0; i < cardInfo.Grade; i++) {
            Goblin.CreateSimple(text.transform, new Vector3(0.3088226f+ offset_jinxing, -5.570827f, -1), "comm/Star", null, GBE_Anchor.MiddleCenter);
            offset_jinxing += 5.5f;
        }

        // 8 held with CShred 10 gives a red count and a disabled button; 10 held gives green and
        // an enabled button.
        bool enable_request = num >= cardInfo.CShred;
        SpriteText haveNumText = ComUICtrl.CreatText(bg.gameObject, new Vector3(-31* 0.848219f, 10.32571f*0.848219f, -1), "Num", MLString.YONG_YOU_SHU + ": " + (enable_request ? MLString.COMMON_GREEN : MLString.COMMON_RED) + num);
        SpriteText CallNumText = ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 10.32571f * 0.848219f, -1), "CallingNum", MLString.XU_YAO_HUN_PO + ": " + cardInfo.CShred);

        StateButton button = ComUICtrl.CreateStateButton(bg.gameObject, new Vector3(30* 0.848219f, -15.2675f * 0.848219f, -1), "ZhaoMuUI/duihuan", () => CallingCallBack(huFu.CardInfo), string.Empty, FontSize.None, 100);
        // The assignment inside the condition sets the enabled flag, and only an enabled button is
        // switched to the other state.
        if ((button.controlIsEnabled = enable_request) == true) {
            button.SetButtonState(2, 0);
        }
        button.transform.localScale = new Vector3(0.62f, 0.62f, 1);

        // English text is scaled down to fit the slot.
        if (GameConfig.Language == LanguageType.EN)
        {
            text.Scale *= 0.8f;
            haveNumText.Scale *= 0.7f;
            CallNumText.Scale *= 0.7f;
        }
    }

    /// <summary>
    /// 兑换武将的操作
    /// </summary>
    private void CallingCallBack(CardOrgAttr cardInfo) {
        // When the card list is already full, a notice is shown instead of sending the request.
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum) {
            //让下层page不受影响
            ComUICtrl.CreateWuJiangYiMan(PageBase.getParentPage(gameObject).gameObject);
        }else{
            WebRequestHelper.DuihuanWujiangUseWuhun(cardInfo.ID, delegate(JsonData msg) {
                // The callback runs only on a "Succeed" result; any other result does nothing.
                if (msg["result"].Equals("Succeed")) {
                    _requestAction(cardInfo);
                }
            });
        }
    }
}
