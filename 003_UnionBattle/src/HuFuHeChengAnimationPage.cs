/*
 * Plays a combine animation for either a card (sent by HuFuPage) or an equipment item (sent by
 * EquipSuiPianPage), whichever SetData filled before Start. Eight copies of the item's icon are
 * placed on a ring. Each flies to the center one after another and then shrinks to zero, while a
 * glow on a central token scales up. After the last image arrives, GainCard opens GainCardPage
 * with a white screen effect and passes it the same card or equipment.
 */
using System;
using UnityEngine;
using LitJson;

class HuFuHeChengAnimationPage : PageBase {
    private const int IMAGE_NUM = 8;

    private CardOrgAttr cardInfo;
    private EquipOrgAttr equipInfo;

    /// <summary>
    /// Start points on a ring around the center, one per image, in the same order as the images
    /// array.
    /// </summary>
    private Vector3[] location = new Vector3[IMAGE_NUM] {
        new Vector3(45,20),
        new Vector3(20,45),
        new Vector3(-20,45),
        new Vector3(-45,20),
        new Vector3(-45,-20),
        new Vector3(-20,-45),
        new Vector3(20,-45),
        new Vector3(45,-20)
    };

    private Goblin[] images = new Goblin[IMAGE_NUM];

    /// <summary>
    /// time is how long each image flies; delay is the stagger between the start of one image and
    /// the next.
    /// </summary>
    private float time = 1;
    private float delay = 0.3f;

    public HuFuHeChengAnimationPage() {

    }

    public void SetData(CardOrgAttr cardInfo) {
        this.cardInfo = cardInfo;
    }

    public void SetData(EquipOrgAttr equipInfo) {
        this.equipInfo = equipInfo;
    }

    public override void Start() {
        base.Start();

        if (cardInfo != null) {
            HuFuAnimation();
        }

        if (equipInfo != null) {
            EquipSuiPianAnimation();
        }
    }

    private void HuFuAnimation() {
        Goblin hufu = Goblin.CreateSimple(transform, new Vector3(0, 0, -10), "ZhaoMuUI/hufu_" + cardInfo.Grade, null, GBE_Anchor.MiddleCenter);
        Goblin guang = Goblin.CreateSimple(hufu.transform, Vector3.forward, "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);

        int i = 0;
        float totalTime = 0;
        for (; i < IMAGE_NUM; i++) {
            images[i] = Goblin.Create(transform, "image_" + i, location[i], gbd_TiaoZhan.wujiang_Head);
            images[i].SetCellTexture("Card/Head/" + cardInfo.Image, 0, 0);
            images[i].transform.localScale = new Vector3(0.5f, 0.5f);
            // Only the last return value is kept, which is when the last image ends: 7 * 0.3 + 1 =
            // 3.1 seconds.
            totalTime = MoveHelical(images[i].gameObject, i);
        }
        iTween.ScaleTo(guang.gameObject, iTween.Hash("x", 4, "y", 4, "time", totalTime, "EaseType", iTween.EaseType.easeInQuad, "delay", 0));
        // i is 8 after the loop, so GainCard fires at 8 * 0.3 + 1 - 0.1 = 3.3 seconds, 0.2 seconds
        // after the last image reaches the center.
        Invoke("GainCard", i * delay + time - 0.1f);
    }

    private void EquipSuiPianAnimation() {
        Goblin hufu = Goblin.CreateSimple(transform, new Vector3(0, 0, -10), "Treasure/hufu", null, GBE_Anchor.MiddleCenter);
        Goblin guang = Goblin.CreateSimple(hufu.transform, Vector3.forward, "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);

        int i = 0;
        float totalTime = 0;
        for (; i < IMAGE_NUM; i++) {
            images[i] = Goblin.Create(transform, "image_" + i, location[i], gbd_TiaoZhan.EquipSuiPian);
            // Two texture cells: the equipment picture goes in cell 1 and the type and grade
            // background in cell 0.
            images[i].SetCellTexture("Equips/" + equipInfo.Image, 1, 0);
            images[i].SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, EquipBase.SelectBGLevel(equipInfo.Grade)), 0, 0);
            images[i].transform.localScale = new Vector3(0.5f, 0.5f);
            totalTime = MoveHelical(images[i].gameObject, i);
        }
        iTween.ScaleTo(guang.gameObject, iTween.Hash("x", 4, "y", 4, "time", totalTime, "EaseType", iTween.EaseType.easeInQuad, "delay", 0));
        Invoke("GainCard", i * delay + time - 0.1f);
    }

    private float MoveHelical(GameObject obj, int cnt) {
        // This local delay hides the field: image cnt starts at cnt * 0.3 seconds, so image 3
        // starts at 0.9 seconds.
        float delay = cnt * this.delay;
        // onstart calls playSE on this page's object, so the sound plays as each image starts to
        // move.
        iTween.MoveTo(obj, iTween.Hash("x", 0, "y", 0, "time", time, "easeType", iTween.EaseType.easeInQuad, "onstart", "playSE", "onstarttarget", gameObject, "delay", delay));
        // The shrink starts when the move ends (delay + time), and that end time is what is
        // returned.
        iTween.ScaleTo(obj, iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", (delay += time)));//最后一个飞向中心的图片消失 
        return delay;
    }

    private void playSE() {
        SEManager.playSE("hufu");
    }

    private void GainCard() {
        GainCardPage page = CreatePage<GainCardPage>(true);
        //GainCardPage 界面的白光特效
        GameObject whiteEffectObj = new GameObject("WhiteEffectObj");
        ScreenWhiteEffect effect = whiteEffectObj.AddComponent<ScreenWhiteEffect>();
        effect.SetData(page.gameObject, 1, 640, 960, page.transform.localPosition + new Vector3(0, 0, -2), true, 0, 0.5f);
        whiteEffectObj.transform.parent = page.transform;

        // cardInfo is checked first; the equipment is used only when no card was set.
        if (cardInfo != null) {
            page.Init(cardInfo);
        } else {
            page.Init(equipInfo);
        }
    }
}
