/*
 * A list row that shows one card: avatar, faction icon, name, level, attack, defence, HP, skill,
 * and a position icon. aAwake builds all child sprites and texts once, and UpdateCtrl fills them
 * from cardInfo or blanks them when it is null. Init stores the card and refreshes at once if the
 * row has started, otherwise it runs Start. A proxy hands the row a card through ApplyCardSetting,
 * so one row can show different cards in turn.
 */
using System;
using UnityEngine;

/// <summary>
/// cardInfo为空表示此节点未使用，禁用状态
/// </summary>
public class WuJiangNodeBase : UIEffectListItem
{
    protected OneCardInfo cardInfo;
    /// <summary>
    /// 武将头像节点
    /// </summary>
    protected CardCommon m_MainGard;
    protected AsyncTextureSprite siteIco;
    protected GoblinButton imageBtn;
    public bool HeadBtnEnabled = true;
    protected Action imageCallback;

    protected Goblin zhenYing;
    protected SpriteText name;
    protected SpriteText level;
    protected SpriteText gong;
    protected SpriteText fang;
    protected SpriteText xue;
    protected SpriteText ji;

    protected Vector3 scale = new Vector3(1.2f, 1.2f, 1);
    /// <summary>
    /// 字段相对于节点的偏移量
    /// </summary>
    protected float x_1 = -30f;
    protected float x_2 = 9.742464f;
    protected float x_3 = 32.62605f;
    protected float y_Start = 12f;
    protected float y_Dis = 9f;
    protected float y_1 = 12.68964f;
    protected float y_2 = 3.82756f;
    protected float y_3 = -5.740616f;
    protected float z = -1f;

    protected WuJiangNodeProxyBase m_Proxy;

    public WuJiangNodeBase() : base() { }

    public OneCardInfo CardInfo
    {
        get { return cardInfo; }
    }
    public CardCommon MainGard
    {
        get { return m_MainGard; }
    }
    public GoblinButton ImageBtn
    {
        get { return imageBtn; }
    }
    public SpriteText SpecialAttr
    {
        get { return ji; }
        set { ji = value; }
    }

    public void Init(OneCardInfo cardInfo)
    {
        this.cardInfo = cardInfo;
        // A started row refreshes at once; otherwise Start runs first.
        if (m_started)
            UpdateCtrl();
        else
            Start();
    }

    public override void aAwake()
    {
        base.aAwake();
        if (GameConfig.Language == LanguageType.EN)
        {
            // Set before the labels below are created, so in English the defence label sits
            // further right.
            x_2 = 14f;
        }
        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");
        m_MainGard = ComUICtrl.CreateComponent<CardCommon>(GB_Bg.transform, new Vector3(-50.74603f, 0.7657318f, z));
        m_MainGard.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);
        // Clicks on the avatar go to HeadBtnCallback.
        m_MainGard.HeadAct = HeadBtnCallback;

        // z - 1 places the position icon in front of the avatar.
        siteIco = ComUICtrl.CreateAsyncTextureSprite(GB_Bg.gameObject, new Vector3(-46.90494f, 11.72076f, z - 1));
        zhenYing = Goblin.CreateSimple(GB_Bg.transform, new Vector3(x_1, y_1, z), "ListSource/shu", anchor: GBE_Anchor.MiddleRight);
        name = ComUICtrl.CreatText(zhenYing.gameObject, new Vector3(9.258141f, 0, 0), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100.0f, 0, true);
        level = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(43.49875f, y_1, z), "DengJi", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100.0f, 0, true);
        gong = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1, y_2, z), "GongJi", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Center, 100.0f, 0, true);
        fang = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_2, y_2, z), "FangYu", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100.0f, 0, true);
        xue = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_3, y_2, z), "ShengMing", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100.0f, 0, true);
        FontSize js = FontSize.BETWEEN;
        if (GameConfig.Language == LanguageType.EN)
        {
            js = FontSize.PETTY;
        }
        ji = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x_1, y_3, z), "JiNeng", string.Empty, Color.white, js, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Center, 100.0f, 0, true);
    }

    public override void Start2()
    {
        base.Start2();
        UpdateCtrl();
    }

    protected virtual void UpdateCtrl()
    {
        string image = "comm/kuang_";
        if (cardInfo == null)
        {
            // An empty row hides the faction icon with a clear color and leaves only the captions
            // on the labels.
            zhenYing.SetCellColor(Color.clear, 0, 0);
            name.Text = string.Empty;
            level.Text = MLString.DENG_JI + ": ";
            gong.Text = MLString.GONG_1 + ": ";
            fang.Text = MLString.FANG_1 + ": ";
            xue.Text = MLString.XUE_1 + ": ";
            ji.Text = MLString.JI_E + ": ";
            image += 0;
        }
        else
        {
            string skillName = MLString.NOTHING;
            OneSkillInfo skillInfo = cardInfo.SkillInfo1;
            if (skillInfo != null)
                skillName = skillInfo.Name + string.Format("({0}/{1})", cardInfo.SkillLevel1, skillInfo.LevelCap);
            // The color string sits between each caption and its value, so only the value takes
            // that color.
            string childColor = ComUICtrl.ColorTransform(0x5D, 0xFE, 0x38);
            // Both numbers are shown plus one; e.g. Level 4 with MaxLevel 59 shows 5 and 60.
            string deng_ji = string.Format(MLString.DENG_JI2, cardInfo.Level + 1, cardInfo.MaxLevel + 1);
            if (zhenYing != null)
            {
                zhenYing.SetCellColor(Color.white, 0, 0);
                zhenYing.SetCellTexture("ListSource/" + cardInfo.ZhengYing, 0, 0);
            }
            name.Text = cardInfo.Name;
            level.Text = deng_ji;
            // Each stat shows the base value plus the favor bonus of that attribute type.
            gong.Text = MLString.GONG_1 + childColor + " " + (cardInfo.Attack + cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.AttackType));
            fang.Text = MLString.FANG_1 + childColor + " " + (cardInfo.Defence + cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.DefenceType));
            xue.Text = MLString.XUE_1 + childColor + " " + (cardInfo.HP + cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.HPType));
            ji.Text = MLString.JI_E + childColor + " " + skillName;
            // UseStatus 1 shows the ZhuJiang icon, 2 or above shows FuJiang, and anything else
            // clears the icon.
            if (cardInfo.UseStatus == 1)
                siteIco.setDynamicTexture("comm/ZhuJiang");
            else if (cardInfo.UseStatus >= 2)
                siteIco.setDynamicTexture("comm/FuJiang");
            else
                siteIco.setDynamicTexture(null);
        }
        // The avatar is passed the card even when it is null, so it is reset together with the
        // labels.
        m_MainGard.Init(cardInfo);
    }

    public static WuJiangNodeBase CreateItem(OneCardInfo cardInfo, WuJiangNodeProxyBase cip)
    {
        UnityEngine.GameObject go = new UnityEngine.GameObject("WuJiangItem");
        WuJiangNodeBase wujiang = go.AddComponent<WuJiangNodeBase>();
        // Init runs before m_Proxy is set, so the first refresh happens with no proxy attached.
        wujiang.Init(cardInfo);
        wujiang.m_Proxy = cip;
        return wujiang;
    }

    public void ApplyCardSetting(WuJiangNodeProxyBase cip)
    {
        Init(cip.CardInfo);
        m_Proxy = cip;
    }

    protected virtual void HeadBtnCallback()
    {
        // Opens the card detail page only for a row that holds a card and has the head button
        // enabled.
        if (cardInfo != null && HeadBtnEnabled)
        {
            PagesRoot.CreatePage<CardInfoPage>().Init(cardInfo);
        }
    }
}
