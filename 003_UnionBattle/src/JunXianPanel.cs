/*
 * Builds the military-rank reward page: a title bar with help and back buttons, a fixed header
 * row, then a scroll list with one striped row per rank from GameDataMng.GameInfo.MILITARYRANK.
 * Init must run before Start so the back button gets the caller's callback. Start runs the guide
 * check, then creates the title, the header and the list, in that order. The header and the rows
 * share the x_1 and x_3 column offsets so their columns line up.
 */
using UnityEngine;
using System.Collections.Generic;

class JunXianPanel : PageBase
{
    /// <summary>
    /// Callback for the title's back button; it stays null unless Init runs before Start.
    /// </summary>
    System.Action backAct;
    /// <summary>
    /// Column x offsets for name, bonus text (used only by rows) and required merit, shared by the
    /// header labels and each row.
    /// </summary>
    float x_1 = -62.79521f;
    float x_2 = -17.86012f;
    float x_3 = 50;

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public void Init(System.Action backAct)
    {
        this.backAct = backAct;
    }

    public override void Start()
    {
        base.Start();

        GuidePage.CheckGuide(null, GuidePage.GuideType.PVP_Rank);

        SpriteText detail = ComUICtrl.CreateTitle2(gameObject, -200, MLString.PVP_JunXianJiangLi, MLString.QIU_ZHU, () =>
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.PVP_JunXianTip);
        }, MLString.FAN_HUI, backAct);

        CreateLabel();
        ShowDetail();
    }

    private void CreateLabel()
    {
        GameObject LabelObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 85.59041f, -200), "LabelObj");
        ComUICtrl.CreatText(LabelObj, new Vector3(x_1, 0, -1), "Name", string.Format(MLString.PVP_JunXian, string.Empty), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(LabelObj, new Vector3(0, 0, -1), "Effect", MLString.PVP_JunXian_JiaCheng, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(LabelObj, new Vector3(x_3, 0, -1), "ZhanGong", MLString.PVP_SuoXu_ZhanGong, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

    void ShowDetail()
    {
        // The assert only reports the problem. The null and empty checks below return before any
        // scroll list is created, so the page then shows just the title and the header.
        MyDebug.Assert(GameDataMng.GameInfo.MILITARYRANK != null, "Assert error!");
        if (GameDataMng.GameInfo.MILITARYRANK == null)
        {
            return;
        }
        if (GameDataMng.GameInfo.MILITARYRANK.Count == 0)
        {
            return;
        }

        var list = CreateScrollList(81.73651f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135);
        list.spacingAtEnds = false;
        List<JunXianInfo> infos = new List<JunXianInfo>(GameDataMng.GameInfo.MILITARYRANK.Values);

        // Sorts by bonus, largest first: for bonuses 10, 30 and 20 the comparer gives the order
        // 30, 20, 10.
        infos.Sort((JunXianInfo junXian_1, JunXianInfo junXian_2) => { return junXian_2.add - junXian_1.add; });
        for (int i = 0; i < infos.Count; i++)
        {
            var info = infos[i];
            // Ranks with a zero bonus get no row. Striping below uses i from the sorted list, so a
            // skipped rank still counts toward the odd/even alternation.
            if (infos[i].add == 0)
            {
                continue;
            }

            var UItem = ComUICtrl.CreateComponent<UIListItemContainer>();
            Goblin tiaotiao = Goblin.CreateSimple(UItem.transform, Vector3.zero, "CommonBg/tiaotiao_bg");
            if (i % 2 != 0)
            {
                tiaotiao.SetGray();
            }
            FontSize size = FontSize.SML;
            // English names use the default font size and, further down, an 80% horizontal scale
            // so they fit the name column.
            if (GameConfig.Language == LanguageType.EN)
            {
                size = FontSize.None;
            }
            SpriteText Name = ComUICtrl.CreatText(tiaotiao.gameObject, new Vector3(x_1, 0, -1), "Name", info.Name, Color.white, size, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            if (GameConfig.Language == LanguageType.EN)
            {
                Name.transform.localScale = new Vector3(0.8f, 1, 1);
            }
            ComUICtrl.CreatText(tiaotiao.gameObject, new Vector3(x_2, 0, -1), "Effect", string.Format(MLString.PVP_QuanShuXing_TiSheng, info.add), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            // A required merit of 0 is shown as "--" instead of a number.
            ComUICtrl.CreatText(tiaotiao.gameObject, new Vector3(x_3, 0, -1), "ZhanGong", info.NeedExploit == 0 ? "--" : info.NeedExploit.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            list.AddItem(UItem.gameObject);
        }
    }
}
