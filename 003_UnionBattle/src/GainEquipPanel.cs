/*
 * Shows a newly obtained piece of equipment as an animated card with an attribute panel below it.
 * Init must run before Start, which builds the card and panel, runs the equipment guide checks and
 * creates a tap-to-close blink button. Each Update then advances a shared frame counter that
 * drives a fixed script: the card slides down and shrinks, then bounces, the glow and light stars
 * appear, and the panel rises and settles. From frame 24 tapping the blink button runs the return
 * callback and destroys the panel.
 */
using System;
using UnityEngine;

public class GainEquipPanel : PageBase
{
    /// <summary>
    /// Equipment frame component, which is also the animated card; the new icon and the star
    /// sprites are parented to it.
    /// </summary>
    protected Equip317 mBianKuangTex;
    /// <summary>
    /// Colour tag placed after each green value so the rest of the line returns to white.
    /// </summary>
    protected string colorWhite = "[#ffffff]";
    protected OneEquipInfo equipInfo;
    protected Action retAct;
    /// <summary>
    /// Number of Update calls since the card existed; every animation step is keyed to an exact
    /// value or range of it.
    /// </summary>
    private int frame;
    /// <summary>
    /// Created in Start with no callback, so taps do nothing until frame 24 assigns one.
    /// </summary>
    private ImageButton blinkBtn;
    private Equip317 card;
    private Goblin attrPart;
    /// <summary>
    /// Local offsets on the card for six light stars: indices 0–1 appear at frame 10, 2–4 at frame
    /// 18 and 5 at frame 26.
    /// </summary>
    private Vector3[] positions = new Vector3[] { new Vector3(36.68912f, 15.3328f, -5f), new Vector3(-34.22511f, -3.559406f, -5f), new Vector3(13.1424f, 37.51061f, -5f), new Vector3(32.5821f, 4.106915f, -5f), new Vector3(-7.666515f, -38.3321f, -5f), new Vector3(-14.78532f, -30.11819f, -5f) };
    /// <summary>
    /// Scale for each star at the same index in positions, used as both blink scale and original
    /// scale.
    /// </summary>
    private float[] scales = new float[] { 0.25f, 0.3f, 0.3f, 0.5f, 0.25f, 0.5f };

    private void AddMoveUpDown(GameObject obj)
    {
        obj.AddComponent<MoveUpDown>().SetData(2f, 3f, 0f);
    }

    private void CreateEffect()
    {
        Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 40f), "GainCardInfo/guang", null, GBE_Anchor.TopCenter);
        goblin.transform.localScale = Vector3.one * 2.5f;
        iTween.ScaleFrom(goblin.gameObject, iTween.Hash(new object[] { "x", 0, "y", 0, "easetype", iTween.EaseType.linear, "time", 0.25f }));
        iTween.RotateAdd(goblin.gameObject, iTween.Hash(new object[] { "z", -360, "time", 30, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop }));
    }

    private void CreateEquip()
    {
        // Without Init the card stays null, so Update never animates and the close callback is
        // never set.
        if (this.equipInfo != null)
        {
            this.card = this.CreateImagePart();
            this.card.transform.localPosition = new Vector3(0f, 193f, -1f);
            // Starting scale and height are chosen so the first ten frames bring the card to scale
            // 1 at y 36.75 (see UpdateScale and UpdatePostion).
            this.card.transform.localScale = new Vector3(2.4f, 2.4f, 1f);
            this.attrPart = this.ShowAttr();
        }
    }

    protected void CreateNewIco(OneEquipInfo equipInfo)
    {
        // The new icon appears only when the equipment ID is not yet in the user's record of owned
        // equipment.
        if (!GameDataMng.UserInfo.userHasBeenEquips.ContainsKey(equipInfo.EquipID))
        {
            Goblin goblin = Goblin.CreateSimple(this.mBianKuangTex.transform, new Vector3(25.53500f, 29.07061f, -1f), "comm/ico_new", null, GBE_Anchor.TopCenter);
        }
    }

    private void CreatStar(int num)
    {
        if (num > 0)
        {
            float x = -28.61352f;
            float delay = 0f;
            for (int i = 0; i < num; i++)
            {
                Vector3 pos = new Vector3(x, -32.01195f, -10f);
                Goblin star = Goblin.CreateSimple(this.mBianKuangTex.transform, pos, "comm/Star", null, GBE_Anchor.TopCenter);
                star.gameObject.AddComponent<LocalScaleChange>();
                star.transform.localScale = Vector3.one * 0.1f;
                // runTime takes the previous delay before it grows by 0.1 × i: i=0 gives time 0,
                // delay 0; i=1 time 0, delay 0.1; i=2 time 0.1, delay 0.3; i=3 time 0.3, delay
                // 0.6.
                float runTime = delay;
                delay += 0.1f * i;
                this.TipAnimation(star.gameObject, runTime, delay);
                // Stars are laid out left to right, 5.4696 units apart.
                x += 5.4696f;
            }
        }
    }

    private Equip317 CreateImagePart()
    {
        // An empty object named "kapai" is parented to the panel; nothing here keeps a reference
        // to it.
        new GameObject("kapai").transform.parent = base.transform;
        this.mBianKuangTex = ComUICtrl.CreateComponent<Equip317>(base.transform, new Vector3(0f, 26.77f, -1f));
        this.mBianKuangTex.Init(this.equipInfo);
        this.CreateNewIco(this.equipInfo);
        return this.mBianKuangTex;
    }

    private void CreateTitlePart()
    {
        this.CreateEquip();
    }

    private void DestroyLanGuang()
    {
    }

    private void StarEffect(int frame)
    {
        // Blink period is 1.6 × π², about 15.79.
        float deltaTime = 1.6f * (float)Math.Pow(3.1415926535897931, 2.0);
        if (frame == 10)
        {
            for (int i = 0; i < 2; i++)
            {
                Goblin goblin = Goblin.CreateSimple(this.card.transform, this.positions[i], "QiangHua/light_star", null, GBE_Anchor.TopCenter);
                LocalScaleChange change = goblin.gameObject.AddComponent<LocalScaleChange>();
                change.setBlinkTime(deltaTime, this.scales[i]);
                change.OrgScale = this.scales[i];
            }
        }
        else if (frame == 0x12)
        {
            for (int j = 2; j < 5; j++)
            {
                Goblin goblin2 = Goblin.CreateSimple(this.card.transform, this.positions[j], "QiangHua/light_star", null, GBE_Anchor.TopCenter);
                LocalScaleChange change2 = goblin2.gameObject.AddComponent<LocalScaleChange>();
                change2.setBlinkTime(deltaTime, this.scales[j]);
                change2.OrgScale = this.scales[j];
            }
        }
        else if (frame == 0x1a)
        {
            Goblin goblin3 = Goblin.CreateSimple(this.card.transform, this.positions[5], "QiangHua/light_star", null, GBE_Anchor.TopCenter);
            LocalScaleChange change3 = goblin3.gameObject.AddComponent<LocalScaleChange>();
            change3.setBlinkTime(deltaTime, this.scales[5]);
            change3.OrgScale = this.scales[5];
        }
    }

    private Goblin ShowAttr()
    {
        Goblin goblin = Goblin.CreateSimple(base.transform, gbd_comm.TextBG1, new Rect(0f, 0f, 590f, 198f), "TextBg", GBE_Anchor.TopCenter);
        goblin.transform.localPosition = new Vector3(0f, -90f, -5f);
        // Overlay at 20% alpha, drawn behind its parent because it sits at local z +1.
        Goblin cover = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.singleColor, new Rect(0f, 0f, 590f, 198f), "_TextBg", GBE_Anchor.TopCenter);
        cover.transform.localPosition = new Vector3(0f, 0f, 1f);
        cover.SetCellColor(new Color(1f, 1f, 1f, 0.2f), 0, 0);
        float x = -45.37936f;
        float num2 = 45.98504f;
        float y = 10.86631f;
        float num4 = 9.881062f;
        float z = -5f;
        // First text row, one row height (num4) below the icon row: attribute value on the left,
        // fate card text right-anchored at num2.
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(x, y - num4), "Attribute", string.Format(EquipEffect.GetAttrStr_Format(equipInfo.Type), colorGreen + equipInfo.Attribute + colorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        string str = string.Empty;
        if (equipInfo.FateCard != null)
        {
            string str2 = str;
            str = str2 + string.Format(MLString.YUAN_XIAO_GUO, equipInfo.FateCard.Name, EquipEffect.GetAttrStr_3(equipInfo.Type), equipInfo.FateEffect);
        }
        else
        {
            str = str + MLString.NOTHING;
        }
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(num2, y - num4, -1f), "Attribute", string.Format(MLString.GAIN_CARD_ZhuanJingWuJiang, colorGreen + str + colorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        EquipSkillInfo info = null;
        string text = string.Empty;
        // A known skill shows as "name(level/cap)"; otherwise Identify == 1 shows the green
        // identifiable label, and anything else shows the "nothing" string.
        if (GameDataMng.GameInfo.EquipSkill.TryGetValue(equipInfo.SkillID, out info))
        {
            text = text + string.Format("{0}({1}/{2})", info.Name, equipInfo.SkillLevel, info.LevelCap);
        }
        else if (equipInfo.Identify == 1)
        {
            text = text + MLString.COMMON_GREEN + MLString.KeJianDing;
        }
        else
        {
            text = text + MLString.NOTHING;
        }
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(x, y - (num4 * 2f), -1f), "SkillDescr", string.Format(MLString.GAIN_CARD_JI, colorGreen + text + colorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 70f, -1f, true);
        string textureName = "GainCardInfo/ico_" + equipInfo.Type;
        Goblin pic = Goblin.CreateSimple(goblin.transform, new Vector3(x, y, z), textureName, null, GBE_Anchor.MiddleLeft);
        pic.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
        // The name starts right after the icon, with its pixel width converted to local units by
        // dividing by ScreenPos2LocalPos.
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(x + (pic.SizeRect.width / UIManager.ScreenPos2LocalPos), y, -5f), "CardNameValue", equipInfo.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        return goblin;
    }

    private void TipAnimation(GameObject obj, float runTime, float delayVal)
    {
        // Grows the object to scale 1 over runTime seconds after delayVal seconds, without
        // looping.
        iTween.ScaleTo(obj.gameObject, iTween.Hash(new object[] { "y", 1, "x", 1, "time", runTime, "EaseType", iTween.EaseType.easeInOutExpo, "LoopType", iTween.LoopType.none, "delay", delayVal }));
    }

    public void Init(OneEquipInfo equipInfo, Action retAct = null)
    {
        this.equipInfo = equipInfo;
        this.retAct = retAct;
    }

    public override void Start()
    {
        base.Start();
        this.CreateTitlePart();
        // The main-page equipment guide is checked only from the equipment-appear guide's
        // completion callback, so the two run in that order.
        GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Appear, null, delegate
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_Equip, MainMenuMeths.Inst.zhuYeBtnArr[1], null);
        });
        this.blinkBtn = ComUICtrl.CreateBlink(base.gameObject, null, -9.025664f, -100f);
    }

    protected override void Update()
    {
        base.Update();
        if (this.card != null)
        {
            this.UpdatePostion(this.frame);
            this.UpdateScale(this.frame);
            this.UpdateInfo(this.frame);
            this.StarEffect(this.frame);
            // From frame 24 the blink button closes the panel: it runs retAct if set, then
            // destroys this object.
            if (this.frame == 0x18)
            {
                blinkBtn.ButtonCallBack = delegate {
                    if (retAct != null)
                    {
                        retAct();
                    }
                    UnityEngine.Object.Destroy(base.gameObject);
                };
            }
            // The counter advances only while the card exists and is never reset, so each
            // frame-matched step runs once.
            this.frame++;
        }
    }
    private void UpdateInfo(int frame)
    {
        if (this.attrPart != null)
        {
            float num = 2f;
            // With num 2: frames 10–17 move the panel up 32 each (256 in total), 18–19 down 10
            // each, 20 up 6 and 21 down 6, a net rise of 236, all divided by ScreenPos2LocalPos.
            if (frame > (11f - num))
            {
                if (frame <= (19f - num))
                {
                    this.attrPart.transform.localPosition += new Vector3(0f, 32f / UIManager.ScreenPos2LocalPos);
                }
                else if (frame <= (21f - num))
                {
                    this.attrPart.transform.localPosition -= new Vector3(0f, 10f / UIManager.ScreenPos2LocalPos);
                }
                else if (frame == (22f - num))
                {
                    this.attrPart.transform.localPosition += new Vector3(0f, 6f / UIManager.ScreenPos2LocalPos);
                }
                else if (frame == (23f - num))
                {
                    this.attrPart.transform.localPosition -= new Vector3(0f, 6f / UIManager.ScreenPos2LocalPos);
                }
            }
        }
    }

    private void UpdatePostion(int frame)
    {
        if (frame < 10)
        {
            // Ten frames of 15.625 move the card down 156.25, from y 193 to 36.75; at frame 10 the
            // glow is created.
            this.card.transform.localPosition -= new Vector3(0f, 15.625f);
        }
        else if (frame == 10)
        {
            this.CreateEffect();
        }
    }

    private void UpdateScale(int frame)
    {
        if (frame < 10)
        {
            // Ten steps of 0.14 take the x/y scale from 2.4 to 1.0; frames 10–11 raise it to 1.15,
            // frames 12–13 bring it back to 1.0, frame 14 leaves it, frame 15 sets 1.05 and frame
            // 16 sets 1. Z is never changed.
            this.card.transform.localScale -= new Vector3(0.14f, 0.14f);
        }
        else if (frame < 12)
        {
            this.card.transform.localScale += new Vector3(0.075f, 0.075f);
        }
        else if (frame < 14)
        {
            this.card.transform.localScale -= new Vector3(0.075f, 0.075f);
        }
        else if (frame == 15)
        {
            this.card.transform.localScale = new Vector3(1.05f, 1.05f, 1f);
        }
        else if (frame == 0x10)
        {
            this.card.transform.localScale = Vector3.one;
        }
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    protected string colorGreen
    {
        get
        {
            // Green built from RGB 93, 254, 56 and placed before each highlighted value.
            return ComUICtrl.ColorTransform(0x5d, 0xfe, 0x38);
        }
    }
}
