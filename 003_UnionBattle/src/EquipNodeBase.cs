/*
 * Shows one equipment entry as a list row: a background, a scaled EquipCommon icon and text labels
 * for name, attribute, skill, fate card, level and equipped card. aAwake builds every widget once
 * under the background, and UpdateCtrl fills them from the stored OneEquipInfo and hands the same
 * info to the icon. Init stores new data and refreshes at once if the component has already
 * started; otherwise it starts it, and Start2 does the refresh. An EquipNodeProxyBase rebinds a
 * reused row to new data through ApplyCardSetting. Tapping the icon opens an EquipInfoUI page for
 * the shown equipment.
 */
using System;
using UnityEngine;

internal class EquipNodeBase : UIEffectListItem
{
    protected OneEquipInfo equipInfo;

    protected Action imageCallback;

    protected EquipCommon m_Equip;

    protected string mainPath = "ZhuangBei/";

    protected string equipsPath = "Equips/";

    protected SpriteText equipName;

    protected SpriteText attrName;

    protected SpriteText skillName;

    protected SpriteText yuanName;

    protected SpriteText level;

    protected SpriteText equipedCard;

    protected float x_1 = -30f;

    protected float x_2 = 9.742464f;

    protected float x_3 = 54.866319f;

    protected float y_1 = 12.689639f;

    protected float y_2 = 3.82756f;

    protected float y_3 = -5.7406159f;

    protected float z = -1f;

    protected float y_Start = 12f;

    protected float y_Dis = 9f;

    protected EquipNodeProxyBase m_Proxy;

    public OneEquipInfo EquipInfo => equipInfo;

    public Action ImageCallback => imageCallback;

    public EquipCommon mEquip => m_Equip;

    protected string colorGreen => ComUICtrl.ColorTransform(93, 254, 56);

    protected string colorCoffee => ComUICtrl.ColorTransform(252, 220, 113);

    protected string colorGray => "[#ffffff80]";

    public void Init(OneEquipInfo equipInfo)
    {
        this.equipInfo = equipInfo;
        // Labels are only refreshed here once the component has started. Before that, base.Start
        // is called instead, and the first fill happens in Start2.
        if (base.m_started)
        {
            UpdateCtrl();
        }
        else
        {
            base.Start();
        }
    }

    public void Init(OneEquipInfo equipInfo, Action imageCallback)
    {
        this.equipInfo = equipInfo;
        // The callback is only stored and exposed through ImageCallback. Tapping the icon goes
        // through ImageBtnCallback.
        this.imageCallback = imageCallback;
        if (base.m_started)
        {
            UpdateCtrl();
        }
        else
        {
            base.Start();
        }
    }

    public override void aAwake()
    {
        base.aAwake();
        // All later widgets are parented to GB_Bg, so their positions are local to this background
        // sprite.
        base.GB_Bg = Goblin.CreateSimple(base.transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
        m_Equip = ComUICtrl.CreateComponent<EquipCommon>(base.GB_Bg.transform, new Vector3(-46.536499f, 2.66f, -1f));
        m_Equip.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);
        m_Equip.HeadAct = ImageBtnCallback;
        // The skill label uses FontSize.BETWEEN, or FontSize.None in English, so that longer skill
        // text can fit.
        FontSize fontSize = FontSize.BETWEEN;
        if (GameConfig.Language == LanguageType.EN)
        {
            fontSize = FontSize.None;
        }
        equipName = ComUICtrl.CreatText(base.GB_Bg.gameObject, new Vector3(-26.80497f, y_1, -1f), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        attrName = ComUICtrl.CreatText(base.GB_Bg.gameObject, new Vector3(x_1, y_2, z), "AttrName", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left);
        skillName = ComUICtrl.CreatText(base.GB_Bg.gameObject, new Vector3(x_1, y_3, z), "Yuan", string.Empty, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Left);
        yuanName = ComUICtrl.CreatText(base.GB_Bg.gameObject, new Vector3(x_3, y_2, z), "YuanName", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right);
        level = ComUICtrl.CreatText(base.GB_Bg.gameObject, new Vector3(43.22422f, y_1, z), "Level", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);
        // In Vietnamese the equipped-card label is narrowed to width 24 and moved up to y 14.0762.
        // The tighter line spacing below lets the wrapped text stay within the row.
        float cardWidth = 100f;
        float cardY = -12f;
        if (GameConfig.Language == LanguageType.VN)
        {
            cardWidth = 24f;
            cardY = 14.0762f;
        }
        equipedCard = ComUICtrl.CreatText(base.GB_Bg.gameObject, new Vector3(-57.8f, cardY, z), "EquipedCard", string.Empty, Color.green, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, cardWidth);
        if (GameConfig.Language == LanguageType.VN)
        {
            equipedCard.SetLineSpacing(0.72f);
        }
    }

    public override void Start2()
    {
        base.Start2();
        UpdateCtrl();
    }

    protected virtual void UpdateCtrl()
    {
        // With no equipment every label is cleared, but m_Equip.Init still runs below with null.
        if (equipInfo == null)
        {
            equipName.Text = string.Empty;
            attrName.Text = string.Empty;
            yuanName.Text = string.Empty;
            skillName.Text = string.Empty;
            level.Text = string.Empty;
            equipedCard.Text = string.Empty;
        }
        else
        {
            string skillText = MLString.NOTHING;
            string equipedText = string.Empty;
            string skillColor = colorGray;
            if (equipInfo.FateCard != null)
            {
                // English inserts a line break before the green fate-card name, so the name sits
                // under the label text.
                if (GameConfig.Language == LanguageType.EN)
                {
                    yuanName.Text = string.Format(MLString.ZhuanJin_WuJiang2, "\n" + colorGreen + equipInfo.FateCard.Name);
                }
                else
                {
                    yuanName.Text = string.Format(MLString.ZhuanJin_WuJiang2, colorGreen + equipInfo.FateCard.Name);
                }
            }
            else
            {
                yuanName.Text = string.Format(MLString.ZhuanJin_WuJiang2, MLString.NOTHING);
            }
            if (equipInfo.EquipCard != null)
            {
                equipedText = string.Format(MLString.N_ZHUANG, equipInfo.EquipCard.Name);
            }
            // The skill turns coffee-coloured when the fate card matches the equipped card's
            // OrgCardID. They match when both IDs share the same thousands group and the same (ID
            // % 1000) % 200. For example, 12345 and 12145 both give 12 and 145, so they match.
            if (equipInfo.FateCard != null && equipInfo.EquipCard != null)
            {
                int id = equipInfo.FateCard.ID;
                int orgCardID = equipInfo.EquipCard.OrgCardID;
                if (id / 1000 == orgCardID / 1000 && id % 1000 % 200 == orgCardID % 1000 % 200)
                {
                    skillColor = colorCoffee;
                }
            }
            // When the skill is known, its values grow linearly with level: value = (SkillLevel -
            // 1) * Growth + base. For example, level 3 with Pro 10 and ProGrowth 5 gives 20. The
            // label shows the level colour, the skill name and the level, and the colour is always
            // coffee here.
            if (GameDataMng.GameInfo.EquipSkill.TryGetValue(equipInfo.SkillID, out var value))
            {
                int innerPro = (equipInfo.SkillLevel - 1) * value.ProGrowth + value.Pro;
                int innerEffect = (equipInfo.SkillLevel - 1) * value.EffectGrowth + value.Effect;
                skillText = string.Format(value.Descr, innerPro, innerEffect);
                string levelColor = ComUICtrl.SwitchSkillColor(equipInfo.SkillLevel);
                skillColor = colorCoffee;
                skillText = levelColor + value.Name + string.Format(MLString.Xing, equipInfo.SkillLevel);
            }
            else if (equipInfo.Identify == 1)
            {
                skillColor = colorGreen;
                skillText = MLString.KeJianDing;
            }
            equipName.Text = equipInfo.Name;
            attrName.Text = string.Format(EquipEffect.GetAttrStr_Format(equipInfo.Type), colorGreen + equipInfo.Attribute);
            skillName.Text = string.Format(MLString.JI_2, skillColor + skillText);
            level.Text = string.Format(MLString.DENG_JI2, equipInfo.Level, equipInfo.EquipOrgAttr.LevelCap);
            equipedCard.Text = equipedText;
        }
        // Runs for both branches, so the icon always reflects the current equipInfo, including
        // null.
        m_Equip.Init(equipInfo);
    }

    protected virtual void ImageBtnCallback()
    {
        // An empty row opens nothing.
        if (equipInfo != null)
        {
            PagesRoot.CreatePage<EquipInfoUI>().Init(equipInfo);
        }
    }

    /// <summary>
    /// Builds a standalone row on a new GameObject and initialises it before the proxy reference is
    /// set.
    /// </summary>
    public static EquipNodeBase CreateItem(OneEquipInfo equipInfo, EquipNodeProxyBase cip)
    {
        GameObject gameObject = new GameObject("WuJiangItem");
        EquipNodeBase equipNodeBase = gameObject.AddComponent<EquipNodeBase>();
        equipNodeBase.Init(equipInfo);
        equipNodeBase.m_Proxy = cip;
        return equipNodeBase;
    }

    /// <summary>
    /// Reuses this row for another proxy by loading that proxy's equipment and taking the proxy as
    /// the new owner.
    /// </summary>
    public void ApplyCardSetting(EquipNodeProxyBase cip)
    {
        Init(cip.EquipInfo);
        m_Proxy = cip;
    }
}
