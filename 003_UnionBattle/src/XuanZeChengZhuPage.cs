/*
 * A page that lists the players in a TaoFaPlayerList for one city and lets the user refresh them.
 * SetData must run before Start, because Start reads the city name by cityId and builds the list
 * from the stored info. SetFightPersonList clears the scroll list, then adds one
 * FightPersonListItem per player, with a red debuff line when DeBuff is positive. It then appends
 * a final row holding a refresh button. That button requests a new player list for the city, and
 * the reply rebuilds the whole list.
 */
using UnityEngine;

public class XuanZeChengZhuPage : PageBase
{
    protected UIScrollList FightPersonList;
    private TaoFaPlayerList fightPersonListInfo;
    private int cityId;

    public override string BG_Name
    {
        get
        {
            return "QiangHua/bg";
        }
    }

    public void SetData(TaoFaPlayerList fightPersonListInfo, int cityId)
    {
        this.fightPersonListInfo = fightPersonListInfo;
        this.cityId = cityId;
    }

    public override void Start()
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 68, BG_Z), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
        float adjustSpace = 0;
        // For Korean, the heading text shifts 5 units left.
        if (GameConfig.Language == LanguageType.KR)
        {
            adjustSpace = -5.0f;
        }
        string cityName = GameDataMng.GameInfo.AreaCityInfo[cityId].Name;
        ComUICtrl.CreatText(bg.gameObject, new Vector3(adjustSpace, 0, -1f), "liansheng", string.Format(MLString.Taofa_YiXiaWanJiaYongYou, cityName), Color.white, FontSize.SML);
        // Red right-anchored text, wired to MainMenuMeths.Inst.CreateGongChengZhanPage.
        SpriteText button = ComUICtrl.CreateButtonText(bg.gameObject, new Vector3(62.0f, 0, BG_Z), MainMenuMeths.Inst.CreateGongChengZhanPage, MLString.DENGDAI_HUIFU, Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.LEFT);

        FightPersonList = CreateScrollList(62.43134f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "FightPersonList", 140.0f, true, 1.2f);
        SetFightPersonList();
    }

    private void updateInfo()
    {
        updateTaofaLing();
        updateYinLiang();
    }
    private void updateYinLiang()
    {
    }
    private void updateTaofaLing()
    {

    }
    private void SetFightPersonList()
    {
        // Clearing first stops a refresh from adding rows onto the old list.
        this.FightPersonList.ClearList(true);

        foreach (var item in fightPersonListInfo.PlayerInfo)
        {
            FightPersonListItem fightItem = ComUICtrl.CreateComponent<FightPersonListItem>(this.transform, Vector3.back);
            // Each row gets the player, the grab type "grabCity", the city ID as a string, a
            // callback that opens the GongChengZhan page, and updateInfo.
            fightItem.SetPlayerInfo(item.Value, "grabCity", cityId.ToString(), () => { MainMenuMeths.Inst.CreateGongChengZhanPage(); }, updateInfo);
            this.FightPersonList.AddItem(fightItem.gameObject);

            if (item.Value.DeBuff > 0)
            {
                SpriteText debuffText = ComUICtrl.CreatText(fightItem.gameObject, new Vector3(-61.47427f, -13.6695f, -1), "debuff", string.Format(MLString.TaoFa_DeBuff, item.Value.DeBuff.ToString()), Color.red, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.LEFT, 80f);
                // For English, the debuff text is scaled to 90 percent.
                if (GameConfig.Language == LanguageType.EN)
                {
                    debuffText.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                }
            }
        }

        // The refresh button sits in its own container row, added after all the player rows.
        UIListItemContainer uilistItem = ComUICtrl.CreateComponent<UIListItemContainer>(this.transform, new Vector3(0, 0, 0));
        ComUICtrl.CreatBlackBg(uilistItem.gameObject, Vector3.zero, 20, 4f);
        TexButton btn = ComUICtrl.CreateTexButton(uilistItem.gameObject, new Vector3(0, 0, -205f), reflesh, MLString.HUAN_YI_PI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER);
        uilistItem.AddChild(btn.Btn.gameObject);
        this.FightPersonList.AddItem(uilistItem.gameObject);

    }

    protected void reflesh()
    {
        // The reply goes to refleshCallBack, which replaces fightPersonListInfo and rebuilds the
        // list.
        WebRequest userFightReq = new WebRequest("userFighting", "showFightingUser", refleshCallBack, "GrabType", "grabCity", "ID", cityId.ToString());
    }

    private void refleshCallBack(LitJson.JsonData msg)
    {
        fightPersonListInfo = GameDataMng.JsonToObject<TaoFaPlayerList>(msg);
        this.SetFightPersonList();
    }
}
