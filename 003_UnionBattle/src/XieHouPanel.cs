/*
 * A pop-up for a friend or stranger event on a stage. init stores the stage, event type, person
 * data and callback, and Start builds the UI from them. Start dims the screen and builds a group
 * with the card image, an intimacy badge, the name, a random dialog line and one button. The group
 * starts at x 100, and Update slides it to 0. The button sends a XieHou request. Its reply shows
 * the energy gained, runs the callback and destroys the panel.
 */
using System;
using LitJson;
using UnityEngine;

public class XieHouPanel : MyPanelBase
{
    private int stageId;
    private ChuangGuanEventType eventType;
    private XieHouInfo xieHouInfo;
    private Action callback;

    private GameObject goXieHou;

    public void init(int stageId, ChuangGuanEventType eventType, XieHouInfo xieHouInfo, Action callback)
    {
        this.stageId = stageId;
        this.eventType = eventType;
        this.xieHouInfo = xieHouInfo;
        this.callback = callback;
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0f, 0f, 10f), 20f, 30f, 0.5f, true);

        goXieHou = new GameObject("XieHou");
        goXieHou.transform.parent = transform;

        AsyncTextureSprite bg = ComUICtrl.CreateAsyncTextureSprite(goXieHou, new Vector3(0, -38, 0), "BattlePage/skill_bg");
        bg.setColor(Color.white, 0.2f);

        string cardImage = string.Empty;
        // An unknown card ID leaves the image name empty, so the path is just "Cards/".
        if (GameDataMng.GameInfo.CardAllInfo.ContainsKey(xieHouInfo.MainCardID))
        {
            cardImage = GameDataMng.GameInfo.CardAllInfo[xieHouInfo.MainCardID].Image;
        }
        Goblin cardTex = Goblin.CreateSimple(goXieHou.transform, new Vector3(-35, -25, ComUICtrl.TEXT_Z), "Cards/" + cardImage);
        cardTex.transform.localScale = new Vector3(1.4f, 1.4f, 1f);

        // Strangers always get CHU_JIAN. Friends get the type mapped from their intimacy, and the
        // enum name becomes part of the sprite path.
        IntimacyType intimacyType = IntimacyType.CHU_JIAN;
        if (eventType == ChuangGuanEventType.FriendEvent)
        {
            intimacyType = UserInfoUtils.getIntimacyType(xieHouInfo.Intimacy);
        }
        Goblin levelText = Goblin.CreateSimple(goXieHou.transform, new Vector3(-48, -55, -2f), "CardGroupItem/" + intimacyType);
        levelText.transform.localScale = new Vector3(1.3f, 1.3f, 1f);

        ComUICtrl.CreateTextDJ(goXieHou, new Vector3(-45, -60, -2f), "name", xieHouInfo.NickName, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100).transform.localScale = new Vector3(1.5f, 1.5f, 1f);

        string dialog = string.Empty;
        if (eventType == ChuangGuanEventType.FriendEvent)
        {
            // Random.Range with ints excludes the upper bound, so the index runs from 1 to
            // Length-1 and entry 0 is never picked. For example, a length of 5 gives 1 to 4. Any
            // other event type gets an empty line and no button.
            int index = UnityEngine.Random.Range(1, MLString.HaoYouList.Length);
            dialog = MLString.HaoYouList[index];
        }
        else if (eventType == ChuangGuanEventType.StrangerEvent)
        {
            int index = UnityEngine.Random.Range(1, MLString.MoShenRenList.Length);
            dialog = MLString.MoShenRenList[index];
        }
        if (GameConfig.Language == LanguageType.EN)
        {
            ComUICtrl.CreatText(goXieHou, new Vector3(-60, -30, -2f), "dialog", dialog, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 95);
        }
        else
        {
            ComUICtrl.CreatText(goXieHou, new Vector3(-4, -30, -2f), "dialog", dialog, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 50);
        }

        // Both buttons call wenHou with the same action; only their label differs.
        if (eventType == ChuangGuanEventType.FriendEvent)
        {
            ComUICtrl.CreateTexButton(goXieHou, new Vector3(35, -60, -2f), wenHou, MLString.WEN_HOU, "CommonBtnUI/button_H");
        }
        else if (eventType == ChuangGuanEventType.StrangerEvent)
        {
            ComUICtrl.CreateTexButton(goXieHou, new Vector3(35, -60, -2f), wenHou, MLString.YAO_QING, "CommonBtnUI/button_H");
        }

        goXieHou.transform.localPosition = new Vector3(100, 0, -10);
    }

    private void wenHou()
    {
        WebRequestHelper.XieHou(stageId, eventType, XieHouAction.WenHou, wenHouCallback);
    }

    private void wenHouCallback(JsonData data)
    {
        // Expects data.EnergyAdd inside the reply as a numeric string.
        int energyAdd = int.Parse((string)data["data"]["EnergyAdd"]);
        string tipContent = string.Format(MLString.ZENG_JIA_TI_LI_FRIEND, energyAdd);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tipContent, 2.5f);

        if (callback != null)
            callback();

        DestroySelf();
    }

    protected override void Update()
    {
        base.Update();

        if (goXieHou == null)
        {
            return;
        }
        if (goXieHou.transform.localPosition.x != 0f)
        {

            Vector3 localPosition = goXieHou.transform.localPosition;

            // Each frame keeps 80% of the offset: 100, 80, 64 and so on. After 21 frames it is
            // about 0.92, below 1, so it snaps to 0 and the slide stops.
            localPosition.x *= 0.8f;

            if (Mathf.Abs(localPosition.x) < 1)
            {
                localPosition.x = 0f;
            }

            goXieHou.transform.localPosition = localPosition;

        }
    }
}
