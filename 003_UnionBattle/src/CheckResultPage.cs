/*
 * Shows a full-screen reward popup for a gained item: a dimmed background, a spinning glow, the
 * item picture growing in, a line of text and a blinking claim button. SetData must come before
 * Start, because Start builds everything from the stored values. Tapping the claim button either
 * opens a BaoXiang panel for a bag reward or runs the stored action. Because SetData chains
 * DestroySelf onto that action, running it also closes this page.
 */
using UnityEngine;

internal class CheckResultPage : PageBase
{
    private string texturePath;
    private int itemNum;
    private string itemName;
    private string add;
    private Vector3 scale;
    private bagReward bagward;
    private System.Action action;
    public CheckResultPage()
    {

    }
    public void SetData(string texturePath, int itemNum, string itemName, string add, System.Action action = null, bagReward bagward = null, float scale = 1)
    {
        this.texturePath = texturePath;
        this.itemNum = itemNum;
        this.itemName = itemName;
        this.add = add;
        this.action = action;
        this.bagward = bagward;
        this.scale = new Vector3(scale, scale, scale);
        // Delegate combining means the action runs the caller's callback and then DestroySelf.
        // When no callback is given the result is DestroySelf alone, so the action() call below is
        // never made on null.
        this.action += DestroySelf;
    }
    public override void Start()
    {
        base.Start();
        ItemShowEffect();
    }

    /// <summary>
    /// 抽卡效果
    /// </summary>
    private void ItemShowEffect()
    {
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, new Vector3(0, 0, 5), 0.5f);
        GameObject showPrentObj = new GameObject("showPrentObj");//放卡片的节点
        showPrentObj.transform.parent = transform;
        showPrentObj.transform.localPosition = new Vector3(0, 0, 0);

        Goblin card = Goblin.CreateSimple(showPrentObj.transform, new Vector3(0, 2.25f, -17), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
        card.transform.localScale = Vector3.one * 3.6f;
        card.transform.localRotation = new Quaternion(30, 0, 0, 0);
        // The glow punches in size over 3 seconds while it spins 360 degrees every 3 seconds,
        // looping without end.
        iTween.PunchScale(card.gameObject, new Vector3(10, 10, 0), 3f);
        iTween.RotateAdd(card.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        //创建道具图片以及数量
        AsyncTextureSprite daoju = ComUICtrl.CreateAsyncTextureSprite(showPrentObj, new Vector3(0, 6.0f, -25), texturePath, null);
        daoju.transform.localScale = Vector3.one * 0.2f;
        // The item picture grows from 0.2 to 1.7 scale over 1.5 seconds.
        iTween.ScaleTo(daoju.gameObject, new Vector3(1.7f, 1.7f, 1), 1.5f);
        //创建文本提示

        string text = string.Format(MLString.NING_HUO_DE_LE,itemNum, MLString.LIANG_CI, itemName);
        // The optional extra text goes on its own line only when it is not null or empty.
        if (!string.IsNullOrEmpty(add)) text += "\n" + add;

        ComUICtrl.CreatText(showPrentObj, new Vector3(0, -20.0f, -25), "Reward", text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        //创建领取按钮
        ImageButton blinkBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 0, 1, MLString.DIAN_JI_LING_QU, new Vector3(1, 1, 1), -100, -55);
        blinkBtn.ButtonCallBack = delegate()
        {
            // For a bag reward, the combined action (with DestroySelf) is passed on to the
            // BaoXiang panel, so this page closes only when that panel runs it; the button and
            // item picture are removed first so they are not tapped twice.
            if (bagward != null)
            {
                BaoXiang baoXiangLayer = CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -37));
                baoXiangLayer.SetData(bagward, action);
                GameObject.Destroy(blinkBtn.gameObject);
                GameObject.Destroy(daoju.gameObject);
            }
            else
            {
                action();
            }
        };

    }
}
