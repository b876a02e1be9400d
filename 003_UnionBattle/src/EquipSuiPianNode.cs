/*
 * Shows equipment shard entries in a list, up to two per row, and sends a compose request when the
 * player holds enough shards. EquipSuiPianStu pairs an equipment record with the number of shards
 * held. It looks up the number needed for that grade in GameInfo.EquipScrapNum. EquipSuiPianNode
 * takes two such records and a callback in SetData, then builds a left and a right panel in
 * Start2. Each panel shows the icon, name, grade stars, held and needed counts, and a button. The
 * button sends a "userEquip"/"equipCompose" WebRequest and, on success, calls the stored callback
 * with the equipment.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquipSuiPianStu
{
    private EquipOrgAttr _equipInfo;
    private int _holdNum;
    private int _needNum;

    public EquipSuiPianStu(EquipOrgAttr equipInfo, int holdNum)
    {
        _equipInfo = equipInfo;
        _holdNum = holdNum;
        // If the grade has no entry, TryGetValue leaves _needNum at 0, so CanCombine then returns
        // true for any non-negative held count.
        GameDataMng.GameInfo.EquipScrapNum.TryGetValue(equipInfo.Grade, out _needNum);
    }

    public EquipOrgAttr EquipInfo
    {
        get
        {
            return _equipInfo;
        }
    }

    public int HoldNum
    {
        get
        {
            return _holdNum;
        }
    }

    public bool CanCombine()
    {
        return _holdNum >= _needNum;
    }
}

internal class EquipSuiPianNode : UIListItemContainer
{
    private EquipSuiPianStu _equipSuiPianLeft;
    private EquipSuiPianStu _equipSuiPianRight;
    private Action<EquipOrgAttr> _requestAction;

    public EquipSuiPianNode()
        :base()
    {
    }

    /// <summary>
    /// Must run before Start2, which reads these fields. Either record may be null, and that side
    /// of the row is then left empty.
    /// </summary>
    public void SetData(Action<EquipOrgAttr> requestAction, EquipSuiPianStu equipSuiPianLeft, EquipSuiPianStu equipSuiPianRight)
    {
        _requestAction = requestAction;
        _equipSuiPianLeft = equipSuiPianLeft;
        _equipSuiPianRight = equipSuiPianRight;

    }

    public override void Start2()
    {
        base.Start2();
        // Panels sit symmetrically at x = -32.57 and x = +32.57 from the row centre.
        float dx = 32.57f;
        CreateOneEquipSuiPian(_equipSuiPianLeft, new Vector3(-dx, 0));
        CreateOneEquipSuiPian(_equipSuiPianRight, new Vector3(dx, 0));
    }

    private void CreateOneEquipSuiPian(EquipSuiPianStu equipSuiPian , Vector3 pos)
    {
        if (equipSuiPian == null)
        {
            return;
        }

        EquipOrgAttr info = equipSuiPian.EquipInfo;
        int holdNum = equipSuiPian.HoldNum;
        Goblin bg = Goblin.CreateSimple(this.transform, pos, "comm/HuFuBg", anchor: GBE_Anchor.MiddleCenter);
        Goblin icon = Goblin.Create(bg.transform, info.Name, new Vector3(-12.95053f, -9.057598f, -1), gbd_TiaoZhan.EquipSuiPian);
        icon.SetCellTexture("Equips/" + info.Image, 1);
        icon.SetCellTexture("EquipBG/" + "type_" + info.Type + "_" + EquipBase.SelectBGLevel(info.Grade), 0);
        icon.transform.localScale = new Vector3(0.677f, 0.677f, 1);

        SpriteText text = ComUICtrl.CreatText(bg.gameObject, new Vector3(-26.52486f, 19.39061f, -1),
            info.Name, ((MLString.COMMON_YELLOW + info.Name + " " + MLString.COMMON_WHITE + MLString.SUI_PIAN)));
        float starDx = 0f;
        // One star per grade level, 5.5 units apart: grade 3 puts stars at x offsets 0.31, 5.81
        // and 11.31.
        for (int i = 0; i < info.Grade; ++i)
        {
            Goblin.CreateSimple(text.transform, new Vector3(0.3088226f + starDx, -5.570827f, -1), "comm/Star", anchor: GBE_Anchor.BottomLeft);
            starDx += (5.5f);
        }

        int num = 0;
        // The indexer throws on a missing grade. The grade is logged and num stays 0, so the panel
        // shows 0 needed and counts as enough.
        try
        {
            num = GameDataMng.GameInfo.EquipScrapNum[info.Grade];
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {
            MyDebug.LogError(info.Grade.ToString());    
        }

        // This one flag picks the held-count colour (green or red) and whether the button is
        // enabled.
        bool enough = holdNum >= num;

        SpriteText Num = ComUICtrl.CreatText(bg.gameObject, new Vector3(-26.30787f, 8.170567f, -1),
            "Num", MLString.YONG_YOU_SHU + ": " + (enough ? MLString.COMMON_GREEN : MLString.COMMON_RED) + holdNum);
        SpriteText CallingNum = ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 8.170567f, -1),
            "CallingNum", MLString.XU_YAO_HUN_PO + ": " + num);

        StateButton DuiHuan = ComUICtrl.CreateStateButton(bg.gameObject, new Vector3(15.05212f, -9.589245f, -1f),
            "ZhaoMuUI/duihuan", () =>
            {
                this.CallingCallBack(equipSuiPian.EquipInfo);
            });
        // The assignment enables the button exactly when enough is true, and only an enabled
        // button gets SetButtonState(2, 0).
        if((DuiHuan.controlIsEnabled = enough) == true)
        {
            DuiHuan.SetButtonState( 2, 0 );
        }

        DuiHuan.transform.localScale = new Vector3(0.62f, 0.62f, 1);

        if (GameConfig.Language == LanguageType.EN)
        {
            text.transform.localScale = new Vector3(0.8f,0.8f, 1);
            Num.transform.localScale = new Vector3(0.8f, 0.8f, 1);
            CallingNum.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        }
    }

    private void CallingCallBack( EquipOrgAttr equipInfo)
    {
        // The second request parameter is the equipment ID. Only a "Succeed" result reaches
        // _requestAction; any other result is dropped silently.
        new WebRequest("userEquip", "equipCompose", (msg) =>
        {
            if (msg["result"].Equals("Succeed"))
            {
                this._requestAction(equipInfo);
            }
        },
            new string[] { string.Empty, equipInfo.ID.ToString()});
    }
}
