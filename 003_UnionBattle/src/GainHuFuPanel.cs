/*
 * Shows a newly obtained amulet (hu fu) for a card. Init stores the amulet data, the optional
 * return callback and a count to subtract. Start then builds the title, the card display and a
 * rotating glow, and adds a blink button. Tapping it runs the callback and destroys the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class GainHuFuPanel : MyPanelBase
{
    /// <summary>
    /// Subtracted from the stored shard count before display, so the shown count can leave out
    /// shards held apart from this one.
    /// </summary>
    private int delNum;
    private HuFuInfo huFuInfo;
    private Action retAct;

    private void CreateEffect()
    {
        Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 30f, -1f), "GainCardInfo/guang", null, GBE_Anchor.TopCenter);
        goblin.transform.localScale = Vector3.one * 2f;
        // The glow is drawn at scale 2, punched by a scale of 10 over 3 seconds and spun 360
        // degrees every 3 seconds in a loop.
        iTween.PunchScale(goblin.gameObject, new Vector3(10f, 10f, 0f), 3f);
        iTween.RotateAdd(goblin.gameObject, iTween.Hash(new object[] { "z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop }));
    }

    private void CreatHuFuShowCard(CardOrgAttr cardInfo, int num)
    {
        SEManager.playSE("huode", false, false, null);
        Goblin goblin = Goblin.Create(base.transform, cardInfo.Name, new Vector3(0f, 28f, -5f), gbd_TiaoZhan.wujiang);
        goblin.SetCellTexture("Cards/" + cardInfo.Image, 0, 0, 0.5f);
        ComUICtrl.CreateNumSprite(goblin.gameObject, new Vector3(14.71537f, -12.9315f, -5f), "ImageNum/LevelNum", 40, NumberSprite.Align.Left).SetNumber("x" + num);
        int num2 = 0;
        // If the user holds none of this card's shards, the lookup throws, the error is logged and
        // the count stays 0.
        try
        {
            num2 = GameDataMng.UserInfo.userCardShred[cardInfo.ID] - delNum;
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("User does not hold this card : " + cardInfo.Name);
        }
        // The New badge shows when the adjusted count equals the amount gained, for example 5 held
        // minus 0 subtracted with 5 gained. A missing entry with num 0 also matches.
        if (num2 == num)
        {
            Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(-20f, 17.44783f, -5f), "GainCardInfo/New", null, GBE_Anchor.TopCenter);
        }
        float num3 = -21.63748f;
        float num4 = 8f;
        float x = 0f;
        Goblin.Create(base.transform, "HuaBian", new Vector3(0f, -24.8752f, -5f), gbd_GainCardInfo.MidBG_Treasure);
        Goblin pic = Goblin.CreateSimple(base.transform, new Vector3(0f, 0f, -1f), "ZhaoMuUI/hufu_" + cardInfo.Grade, null, GBE_Anchor.TopCenter);
        pic.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        pic.transform.localPosition = new Vector3(-6.29234f, 16.54224f, -10f);
        float num5 = 10.83393f;
        // Stars are centred on x 0: grade 3 starts at −10.83 and places stars at −10.83, 0 and
        // 10.83.
        float num6 = -((cardInfo.Grade - 1) * num5) / 2f;
        for (int i = 0; i < cardInfo.Grade; i++)
        {
            Goblin goblin4 = Goblin.CreateSimple(base.transform, new Vector3(num6, -4.758175f, -5f), "comm/Star2", null, GBE_Anchor.TopCenter);
            // Each star grows from zero over 1 second, staggered 0.2 seconds per star.
            iTween.ScaleFrom(goblin4.gameObject, iTween.Hash(new object[] { "x", 0, "y", 0, "time", 1, "delay", 0.2f * i }));
            num6 += num5;
        }
        ComUICtrl.CreatText(base.gameObject, new Vector3(0f, 3.305893f, -5f), "Name", cardInfo.Name + MLString.HU_FU, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(base.gameObject, new Vector3(x, num3, -5f), "Desc", MLString.DUI_HUAN_DESC, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // The owned count is prefixed with the green marker once it reaches the shards needed
        // (CShred).
        ComUICtrl.CreatText(base.gameObject, new Vector3(x, num3 - num4, -5f), "YongYouShu", MLString.YONG_YOU_SHU + "  " + ((num2 >= cardInfo.CShred) ? MLString.COMMON_GREEN : string.Empty) + num2, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(base.gameObject, new Vector3(x, num3 - (num4 * 2f), -5f), "ZhaoHuanSuoXu", MLString.XU_YAO_HUN_PO + "  " + cardInfo.CShred, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    public void Init(HuFuInfo huFuInfo, Action retAct = null, int delNum = 0)
    {
        this.huFuInfo = huFuInfo;
        this.retAct = retAct;
        this.delNum = delNum;
    }

    public override void Start()
    {
        base.Start();
        Goblin goblin = Goblin.Create(base.transform, "GainCardInfo/Title", new Vector3(0f, 90f, 0f), gbd_GainCardInfo.Title_GainCard);
        Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(2.5f, -2f, -1f), "GainCardInfo/huodehufu", null, GBE_Anchor.TopCenter);
        iTween.MoveFrom(goblin2.gameObject, new Vector3(2.5f, 90f, 1f), 0.5f);
        this.CreatHuFuShowCard(this.huFuInfo.cardInfo, this.huFuInfo.num);
        this.CreateEffect();
        ComUICtrl.CreateBlink(base.gameObject, delegate {
            if (retAct != null)
            {
                retAct();
            }
            UnityEngine.Object.Destroy(base.gameObject);
        }, -50f, -100f);
    }
}
