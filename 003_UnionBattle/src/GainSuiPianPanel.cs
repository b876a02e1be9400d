/*
 * Shows newly obtained equipment scraps. Init stores the scrap data, the optional return callback
 * and a count to subtract. Start builds the title, the scrap card with its counts, a rotating glow
 * and a blink button. Tapping the button runs the callback and destroys the panel.
 */
using System;
using UnityEngine;

public class GainSuiPianPanel : MyPanelBase
{
    private SuiPianInfo suipianInfo;
    private Action retAct;
    /// <summary>
    /// Subtracted from the user's stored scrap count before display and before the New check.
    /// </summary>
    private int scrapDel;

    private void CreateEffect()
    {
        Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 30f, -1f), "GainCardInfo/guang", null, GBE_Anchor.TopCenter);
        goblin.transform.localScale = Vector3.one * 2f;
        iTween.PunchScale(goblin.gameObject, new Vector3(10f, 10f, 0f), 3f);
        iTween.RotateAdd(goblin.gameObject, iTween.Hash(new object[] { "z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop }));
    }

    private void CreateSuiPian(EquipOrgAttr equipInfo, int num)
    {
        SEManager.playSE("huode", false, false, null);
        Goblin goblin = Goblin.Create(base.transform, equipInfo.Name, new Vector3(0f, 28f, -5f), gbd_TiaoZhan.EquipSuiPian);
        // Cell 1 gets the equipment picture and cell 0 the type/grade background.
        goblin.SetCellTexture("Equips/" + equipInfo.Image, 1, 0, 0.5f);
        // Grades above 4 use the grade-4 background, for example type 2 grade 6 loads
        // EquipBG/type_2_4.
        goblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", equipInfo.Type, Math.Min(4, equipInfo.Grade)), 0, 0, 0.5f);
        ComUICtrl.CreateNumSprite(goblin.gameObject, new Vector3(14.71537f, -12.9315f, -5f), "ImageNum/LevelNum", 40, NumberSprite.Align.Left).SetNumber("x" + num);
        int num2 = 0;
        // If no scraps of this equipment are recorded, the count stays 0 instead of throwing.
        if (GameDataMng.UserInfo.EquipScrap.ContainsKey(equipInfo.ID))
        {
            num2 = GameDataMng.UserInfo.EquipScrap[equipInfo.ID] - this.scrapDel;
        }
        // The New badge shows when the adjusted count equals the amount just gained.
        if (num2 == num)
        {
            Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(-20f, 17.44783f, -5f), "GainCardInfo/New", null, GBE_Anchor.TopCenter);
        }
        float num3 = -21.63748f;
        float num4 = 8f;
        float x = 0f;
        Goblin.Create(base.transform, "HuaBian", new Vector3(0f, -24.8752f, -5f), gbd_GainCardInfo.MidBG_Treasure);
        float num5 = 10.83393f;
        // Stars are centred on x 0, 10.83393 apart: grade 2 gives −5.42 and 5.42.
        float num6 = -((equipInfo.Grade - 1) * num5) / 2f;
        for (int i = 0; i < equipInfo.Grade; i++)
        {
            Goblin goblin4 = Goblin.CreateSimple(base.transform, new Vector3(num6, -4.758175f, -5f), "comm/Star2", null, GBE_Anchor.TopCenter);
            iTween.ScaleFrom(goblin4.gameObject, iTween.Hash(new object[] { "x", 0, "y", 0, "time", 1, "delay", 0.2f * i }));
            num6 += num5;
        }
        ComUICtrl.CreatText(base.gameObject, new Vector3(0f, 3.305893f, -5f), "Name", equipInfo.Name + MLString.SUI_PIAN, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(base.gameObject, new Vector3(x, num3, -5f), "Desc", MLString.DUI_HUAN_DESC_2, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // The scraps needed are looked up by grade in a game table, and the owned count turns
        // green once it is reached.
        int num7 = GameDataMng.GameInfo.EquipScrapNum[equipInfo.Grade];
        bool flag = num2 >= num7;
        ComUICtrl.CreatText(base.gameObject, new Vector3(x, num3 - num4, -5f), "YongYouShu", MLString.YONG_YOU_SHU + "  " + (flag ? MLString.COMMON_GREEN : string.Empty) + num2, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(base.gameObject, new Vector3(x, num3 - (num4 * 2f), -5f), "ZhaoHuanSuoXu", MLString.XU_YAO_HUN_PO + "  " + num7, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    public void Init(SuiPianInfo suipianInfo, Action retAct = null, int scrapDel = 0)
    {
        this.suipianInfo = suipianInfo;
        this.retAct = retAct;
        this.scrapDel = scrapDel;
    }

    public override void Start()
    {
        base.Start();
        Goblin goblin = Goblin.Create(base.transform, "GainCardInfo/Title", new Vector3(0f, 90f, 0f), gbd_GainCardInfo.Title_GainCard);
        Goblin goblin2 = Goblin.CreateSimple(goblin.transform, new Vector3(2.5f, -2f, -1f), "GainCardInfo/huodesuipian", null, GBE_Anchor.TopCenter);
        iTween.MoveFrom(goblin2.gameObject, new Vector3(2.5f, 90f, 1f), 0.5f);
        this.CreateSuiPian(this.suipianInfo.equipInfo, this.suipianInfo.num);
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
