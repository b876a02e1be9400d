/*
 * Plays the equipment refining animation and then shows the card's before-and-after values. init
 * stores the refined card (looked up again in the user's equipment) and its previous state. Start
 * builds the main card and the vice cards, and each later stage starts the next through iTween
 * completion callbacks. The vice cards slide together, then each flies toward the main card as a
 * glow while its panel is removed and the main card flashes and shakes. The last flight starts a
 * level-up texture animation, and when that ends the level or experience banner and the
 * old-versus-new text appear.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 炼化动画&&界面
/// </summary>
public class RonglianEffect : PageBase
{
    /// <summary>
    /// Refined card as currently stored in the user's equipment; its values are shown as the new
    /// state.
    /// </summary>
    private OneEquipInfo mainCard;
    /// <summary>
    /// Card state before refining, supplied by the caller and compared with mainCard for the banner
    /// and the result text.
    /// </summary>
    private OneEquipInfo oldCard;
    private Xunliancard mainCardBmg;
    protected Goblin mBianKuangTex;
    /// <summary>
    /// Cards consumed by refining; init stores the caller's list itself, not a copy.
    /// </summary>
    public List<OneEquipInfo> viceCardList = new List<OneEquipInfo>();
    /// <summary>
    /// Panels built for viceCardList in the same order, so index i refers to the same card in both
    /// lists; FlghtMove and HuanMove rely on that.
    /// </summary>
    private List<Xunliancard> viceList = new List<Xunliancard>();
    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override int BG_Botton_Y { get { return MAIN_BOTTON; } }


    /// <summary>
    /// 卡牌进阶传值
    /// </summary>
    /// <param name="mainCard"></param>
    /// <param name="oldCard"></param>
    public void init(OneEquipInfo mainCard, OneEquipInfo oldCard, List<OneEquipInfo> viceCardLists)
    {
        // The card is looked up again by ID so the page shows the stored values after refining,
        // and mainCard.ID must exist in userEquip. init has to run before Start, which reads these
        // fields.
        this.mainCard = GameDataMng.UserInfo.userEquip[mainCard.ID];
        this.oldCard = oldCard;
        viceCardList = viceCardLists;
    }
    private void Start()
    {
        Goblin.CreateSimple(this.transform, new Vector3(0f, 0f, 1f), "QiangHua/bg", null, GBE_Anchor.MiddleCenter);

        mainCardBmg = CreatePanel<Xunliancard>(this.transform, new Vector3(0, -12f, -30f));
        mainCardBmg.Init(mainCard);
        ViceCardMove();
        // The follow-up page is created only inside this callback, which passes the refined card
        // to RongLianPage.Init.
        ComUICtrl.CreateBlink(this.gameObject, () =>
        {
            RongLianPage page = CreatePage<RongLianPage>(true);
            page.Init(mainCard,null);
        }, -30, -100f);
    }

    /// <summary>
    /// 副卡运动
    /// </summary>
    private void ViceCardMove()
    {
        // Container for the vice panels, offset 100 to the right, so every panel position below is
        // relative to it.
        GameObject temp = new GameObject("viceCard");
        temp.transform.parent = this.transform;
        temp.transform.localPosition = new Vector3(100, 0, 0);
        float time = 0.8f;
        float vicePosX = -36f;
        SEManager.playSE("qianhua_move");
        for (int i = 0; i < viceCardList.Count; i++)
        {
            time += 0.08f - 0.006f * i;
            OneEquipInfo viceCard = viceCardList[i];
            // Panels start 32 apart at x = -36 + 32*i, with z rising by 0.9 for each card.
            Xunliancard instance = CreatePanel<Xunliancard>(temp.transform, new Vector3(vicePosX + 32 * i, -75f, -10f+0.9f*i));
            instance.Init(viceCard);
            instance.transform.localScale = new Vector3(0.5f, 0.5f, 1);
            viceList.Add(instance);
            // Each tween moves x back by 28*i, so the card ends at -36 + 4*i and the row closes
            // into a tight stack; for i = 2 the panel goes from 28 to -28. Only the last card gets
            // the completion callback. It has the largest delay and the same 0.8 s duration, so
            // FlghtMove runs once, after every card has stopped. With an empty list nothing is
            // tweened and no later stage starts.
            if (i <= viceCardList.Count - 2)
            {
                iTween.MoveTo(instance.gameObject, iTween.Hash("x", instance.transform.localPosition.x - 28 * i, "time", 0.8f, "delay", 0.4f + i * 0.05));

            }
            else
            {
                iTween.MoveTo(instance.gameObject, iTween.Hash("x", instance.transform.localPosition.x - 28 * i, "time", 0.8f, "oncomplete", "ViceCardMoveCompelete", "onCompleteTarget", this.gameObject, "oncompleteparams", instance.gameObject, "delay", 0.4f + i * 0.05));
            }
        }

    }
    /// <summary>
    /// 副卡运动结束
    /// </summary>
    private void ViceCardMoveCompelete(GameObject viceobject)
    {
        FlghtMove();
    }
    /// <summary>
    /// 副卡飞行动画
    /// </summary>
    private void FlghtMove()
    {
        // One glow sprite per vice card, each starting 0.15 s after the one before. When each
        // starts, DestroyCard removes the matching panel from viceList and flashes the main card.
        for (int i = 0; i < viceCardList.Count; i++)
        {
            // Only the last flight, which starts latest, continues the sequence through HuanMove;
            // the other sprites delete themselves on arrival.
            if (i == viceCardList.Count - 1)
            {
                Goblin go2 = Goblin.CreateSimple(this.gameObject.transform, new Vector3(-35.5f + 4 * i, -62.5f, -2), "QiangHua/round1", null, GBE_Anchor.MiddleCenter);
                iTween.MoveTo(go2.gameObject, iTween.Hash("position", new Vector3(0f, 21.0f, -2), "time", 0.8f, "onstart", "DestroyCard", "onstarttarget", this.gameObject, "onstartparams", viceList[i].gameObject, "oncomplete", "HuanMove", "onCompleteTarget", this.gameObject, "oncompleteparams", go2.gameObject, "delay", 0.15f * i));
            }
            else
            {
                Goblin go1 = Goblin.CreateSimple(this.gameObject.transform, new Vector3(-35.5f + 4 * i, -62.5f, -2), "QiangHua/round1", null, GBE_Anchor.MiddleCenter);
                iTween.MoveTo(go1.gameObject, iTween.Hash("position", new Vector3(0f, 21.0f, -2), "time", 0.8f, "onstart", "DestroyCard", "onstarttarget", this.gameObject, "onstartparams", viceList[i].gameObject, "oncomplete", "DestroyObject", "onCompleteTarget", this.gameObject, "oncompleteparams", go1.gameObject, "delay", 0.15f * i));
            }
        }
    }
    /// <summary>
    /// Completion target for the non-final flights; receives the sprite passed as oncompleteparams.
    /// </summary>
    private void DestroyObject(GameObject fight)
    {
        GameObject.Destroy(fight);
    }
    /// <summary>
    /// 主卡白光抖动
    /// </summary>
    private void BaiGuangShake()
    {
        SEManager.playSE("chaungguan_click");

        // Holder placed on the main card panel at scale 2 so the flash prefab sits at a fixed spot
        // on it; a new holder and flash are created on every call, once per vice card.
        GameObject tempObject = new GameObject();
        tempObject.transform.parent = mainCardBmg.transform;
        tempObject.transform.localPosition = new Vector3(64.5f, -97.8f, 1);
        tempObject.transform.localScale = new Vector3(2, 2);

        GameObject baiguang = (GameObject)GameObject.Instantiate(Resources.Load("fbx/baiguang", typeof(GameObject))) as
            GameObject;
        baiguang.transform.parent = tempObject.transform;
        baiguang.transform.localPosition = new Vector3(0, 15, 0);
        baiguang.transform.localScale = new Vector3(1.5f, 1.5f, 1f);

        // Shakes the main card by up to 1.5 units on x and y for 0.15 s.
        iTween.ShakePosition(mainCardBmg.gameObject, new Vector3(1.5f, 1.5f, 0f), 0.15f);
    }

    /// <summary>
    /// 副卡消失
    /// </summary>
    private void DestroyCard(GameObject card)
    {
        // Called from each flight's onstart, so the flash and shake happen once per vice card as
        // its glow leaves.
        BaiGuangShake();
        if (card != null)
        {
            Destroy(card);
            // Clears only the local parameter; viceList keeps the entry, which Unity reports as
            // null once the object is destroyed.
            card = null;
        }
    }
    /// <summary>
    /// 幻化动画
    /// </summary>
    private void HuanMove(GameObject fight)
    {
        SEManager.playSE("xunlianEffect");
        // Panels are normally already removed by DestroyCard; the null check skips the ones Unity
        // reports as destroyed.
        for (int i = 0; i < viceCardList.Count; i++)
        {
            if(viceList[i] != null)
                Destroy(viceList[i].gameObject);
        }
        Destroy(fight);
        // createLevelUpAnim must run before the next line, which reads m_cardLvAnim.
        createLevelUpAnim();
        // If the page is already at scale 1, this tween changes nothing and works as a 0.8 s wait
        // after a 0.1 s delay. Its completion hands the level-up animation to ResultEffect, which
        // removes it.
        iTween.ScaleTo(this.gameObject, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.8f, "oncomplete", "ResultEffect", "onCompleteTarget", this.gameObject, "oncompleteparams", m_cardLvAnim.gameObject, "delay", 0.1f));
    }

    /// <summary>
    /// 最终结果显示
    /// </summary>
    /// <param name="baiHuan"></param>
    private void ResultEffect(GameObject baiHuan)
    {
        Destroy(baiHuan);
        LevelUp();
        Goblin TextBG = Goblin.CreateSimple(this.transform, gbd_comm.TextBG1, new Rect(0, -60f, 600, 220), "InputBox", GBE_Anchor.MiddleCenter);
        TextBG.transform.localPosition = new Vector3(0, -65f, -3);
        // The text lines are parented under this background, which XunLianTextInfo receives as bg.
        XunLianTextInfo(TextBG.gameObject);
    }
    /// <summary>
    /// 显示卡牌级数
    /// </summary>
    private void LevelUp()
    {
        AsyncTextureSprite lvUP = null;
        // A level gain shows the level-up banner; anything else, including an unchanged level,
        // shows the experience-gain banner.
        if (mainCard.Level > oldCard.Level)
        {
            lvUP = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 90, -450), "QiangHua/eqlvup",null);
            lvUP.transform.localScale = new Vector3(3.5f, 3.5f, 1.0f);

        }
        else
        {
            lvUP = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 90, -450), "QiangHua/eqexpup", null);
            lvUP.transform.localScale = new Vector3(3.5f, 3.5f, 1.0f);
        }
        // The banner starts at 3.5 times its size at z -450, then over 1.2 s shrinks to normal
        // while moving to y 72, z -400.
        iTween.ScaleTo(lvUP.gameObject, new Vector3(1f, 1f, 1f), 1.2f);
        iTween.MoveTo(lvUP.gameObject, new Vector3(0, 72, -400), 1.2f);
    }
    /// <summary>
    /// 突破信息
    /// </summary>
    private void XunLianTextInfo(GameObject bg)
    {
        Goblin tempGoblin = Goblin.CreateSimple(bg.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 600, 220), "comm/bg_Fang4", GBE_Anchor.MiddleCenter);
        tempGoblin.SetCellColor(new Color(1f, 1f, 1f, 55 / 255f), 0, 0);
        // wenziParent must exist before LevelInfo and AttrInfo fire, because both attach their
        // text to it.
        wenziParent = new GameObject();
        wenziParent.transform.parent = bg.transform;
        wenziParent.transform.localPosition = new Vector3(0, -10f);
        float time = 0.2f;
        // The level line appears after 0.2 s and the attribute line after 0.4 s.
        Invoke("LevelInfo", time);
        Invoke("AttrInfo", time * 2);
    }
    /// <summary>
    /// 各卡牌的属性文字
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private string GetAttrText(int type)
    {
        // Types 1 and 2 each get their own format, and any other Type falls back to
        // WUJIANG_XUNLIAN_INFO3. The format receives the old value as argument 0 and the new value
        // as argument 1.
        switch (type)
        {
            case 1:
                return MLString.WUJIANG_XUNLIAN_INFO2;
            case 2:
                return MLString.WUJIANG_XUNLIAN_INFO4;
            default:
                return MLString.WUJIANG_XUNLIAN_INFO3;
        }
    }
    private void LevelInfo()
    {
        // Left column: old Level, then new Level.
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(-45, 10f, -1f), "xunlianresult", string.Format(MLString.WUJIANG_XUNLIAN_INFO1, oldCard.Level, mainCard.Level), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }
    private void AttrInfo()
    {
        // Right column: old and new Attribute, truncated to int, in the format chosen by the
        // card's Type.
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(5, 10f, -1f), "xunlianresult", string.Format(GetAttrText(mainCard.Type), (int)oldCard.Attribute, (int)mainCard.Attribute), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    private void QianLi()
    {
        // Same layout as AttrInfo, but for old and new Potential.
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(8f, 10.78264f, -1f), "Potential", string.Format(MLString.EquipAttr_QianLiFormat, oldCard.Potential, mainCard.Potential), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }
    private void MinorAttr1()
    {
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(-48.3914f, 0.8692932f, -1f), "MinorAttr1", string.Format(OneEquipExt.GetMinorAttrStrFormat2(mainCard, mainCard.MinorAttr1), oldCard.MinorAttrValue1, mainCard.MinorAttr1), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }
    private void MinorAttr2()
    {
        ComUICtrl.CreatText(wenziParent.gameObject, new Vector3(8f, 0.8692932f, -1f), "MinorAttr2", string.Format(OneEquipExt.GetMinorAttrStrFormat2(mainCard, mainCard.MinorAttr2), oldCard.MinorAttrValue2, mainCard.MinorAttr2), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }
    /// <summary>
    /// 添加主卡特效
    /// </summary>
    private void CreateEffect()
    {
        // The glow grows from zero to 2.7 times its size in 0.25 s, then keeps turning one full
        // rotation every 30 s with no end.
        Goblin huaguang = Goblin.CreateSimple(this.transform, new Vector3(0, 30f), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
        huaguang.transform.localScale = Vector3.one * 2.7f;
        iTween.ScaleFrom(huaguang.gameObject, iTween.Hash("x", 0, "y", 0, "easetype", iTween.EaseType.linear, "time", 0.25f));
        iTween.RotateAdd(huaguang.gameObject, iTween.Hash("z", -360, "time", 30, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

    }
    /// <summary>
    /// Level-up texture animation; set by createLevelUpAnim and passed through the ScaleTo
    /// completion to ResultEffect for removal.
    /// </summary>
    TextureAnimation m_cardLvAnim;

    private void createLevelUpAnim()
    {
        m_cardLvAnim = ComUICtrl.CreateTexturesAnimation(this.gameObject, new Vector3(0f, 17, -20.01819f), "TextureAnimations/CardLevelUp/cardLvUp", 15, 7);
        // Final scale is 8; the ScaleFrom below starts it at 6 and grows it to 8 over 0.8 s.
        m_cardLvAnim.transform.localScale = Vector3.one * 8f;
        m_cardLvAnim.SetFadeTime(0f);
        iTween.ScaleFrom(m_cardLvAnim.gameObject, iTween.Hash("scale", new Vector3(6f, 6f, 1f), "time", 0.8f));


    }
    private void bah()
    {
        // Opens the same page with the same arguments as the callback registered in Start.
        RongLianPage page = CreatePage<RongLianPage>(true);
        page.Init(mainCard,null);
    }

    private int i;
    /// <summary>
    /// Parent for the result text lines; created in XunLianTextInfo.
    /// </summary>
    private GameObject wenziParent;
}
