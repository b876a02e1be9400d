/*
 * Drives the LianHua screen, where the player places one card or one piece of equipment in a
 * central slot and sends it to the server with the LianHua button. The slot is filled in two ways.
 * The add handler opens the choose pages through LianHuaCommon, which calls back into UpdateUI.
 * The addWuJiang and addEquip handlers instead take the first unlocked entry after filtering and
 * sorting the user's data with the LianHua rules. lianHuaCardInfo and lianHuaEquipInfo hold the
 * current choice, and the UpdateUI overloads keep at most one of them set. A successful server
 * reply shows any reward and clears the slot.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class LianHuaLuPage : PageBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy; LianHuaCommon reads it to find the page to update.
	/// </summary>
	public static LianHuaLuPage Instance;
	private ImageButton addButton;
	private CardCommon wuJiangImage;
	private EquipCommon equipImage;
	private SpriteText nameText;
    /// <summary>
    /// At most one of these two fields is non-null at a time; lianHua sends whichever one is set.
    /// </summary>
    private OneCardInfo lianHuaCardInfo;
    private OneEquipInfo lianHuaEquipInfo;
	private Goblin iconAdd;

	private void Awake()
	{
		Instance = this;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Instance = null;
	}

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	/// <summary>
	/// Must run before any UpdateUI call, because those methods use addButton, nameText and
	/// iconAdd, which are created here.
	/// </summary>
	public override void Start()
	{
        ComUICtrl.CreateTitle2(base.gameObject, -10, MLString.LianHuaLu, MLString.QIU_ZHU, help, MLString.GotoShenMiShangDian, gotoShenMiShangDian, FontSize.TITLE);

		Goblin.CreateSimple(base.transform, new Vector3(0f, 42.59615f, -1f), "JiangLi/ronglian/bg", null, GBE_Anchor.MiddleCenter);
		Goblin.CreateSimple(base.transform, new Vector3(0f, -32.57742f, -2f), "RenWu/txt_bg", null, GBE_Anchor.MiddleCenter);

		// The fire effect is optional: when the resource fails to load, the page is built without
		// it.
		UnityEngine.Object obj = Resources.Load("Particles/fu_ui_luhuo");
		if(obj != null)
		{
			GameObject effect = UnityEngine.Object.Instantiate(obj, new Vector3(-27.99400f, 15.46954f, -20), new Quaternion()) as GameObject;
			effect.transform.parent = this.transform;
		}

		// Tapping the slot reopens the choose page that matches the current selection (see add).
		addButton = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(-28.00021f, 61.47560f, -5f), "ZhuangBei/kuang", add, string.Empty, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, 40, 1f);
		addButton.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
        iconAdd = Goblin.CreateSimple(addButton.transform, new Vector3(0f, 0f, -10f), "MainPageInfo/icon_Add", null, GBE_Anchor.MiddleCenter);
		// The blinking add icon shows while the slot is empty and is hidden by the UpdateUI
		// overloads once something is chosen.
		iconAdd.gameObject.AddComponent<BlinkSprite>();

		nameText = ComUICtrl.CreatText(addButton.gameObject, new Vector3(0f, -22.33075f, -10f), "CardName", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);

		ComUICtrl.CreatText(base.gameObject, new Vector3(0f, -2.329567f, -5f), "tip", MLString.LianHuaTip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Centre, SpriteText.Alignment_Type.LEFT, 100);

		TexButton lianHuaButton = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(0f, -30f, -5f), lianHua, MLString.LianHua, "CommonBtnUI/button_PVP_2", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);
		Goblin.CreateSimple(lianHuaButton.transform, new Vector3(-17.6359f, 0.6195679f, -1f), "JiangLi/ronglian/ico_ronglian", null, GBE_Anchor.MiddleCenter);
		TexButton addWuJiangButton = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(-32f, -54f, -5f), addWuJiang, MLString.LianHuaWuJiang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);
		Goblin.CreateSimple(addWuJiangButton.transform, new Vector3(-17.6359f, 1.959534f, -1f), "JiangLi/ronglian/ico_wujiang", null, GBE_Anchor.MiddleCenter);
		TexButton addEquipButton = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(32f, -54f, -5f), addEquip, MLString.LianHuaZhuangBei, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);
		Goblin.CreateSimple(addEquipButton.transform, new Vector3(-17.6359f, 0.4700012f, -1f), "JiangLi/ronglian/zhuangbei", null, GBE_Anchor.MiddleCenter);

        // The three guides are checked in a chain: each check starts from the completion callback
        // of the one before, and the last callback is empty.
        GuidePage.CheckGuide(null, GuidePage.GuideType.DestBoxDesc, null, () => {
            GuidePage.CheckGuide(null, GuidePage.GuideType.FunctionPanelDesc, null, () => {
                GuidePage.CheckGuide(null, GuidePage.GuideType.GuideMysticalShop, null, () => { });
            });
        });
	}

    private void help()
    {
        ComUICtrl.CreateDialogTip(this.gameObject, MLString.LianHuaLuHelp);
    }

    private void add()
    {
        // An equipment selection reopens the page of its own type, while a card selection or an
        // empty slot opens the WuJiang page. An equipment Type that matches none of the three
        // opens nothing.
        if (this.lianHuaEquipInfo != null)
        {
            if (this.lianHuaEquipInfo.Type == (int)EquipType.WuQi)
            {
                LianHuaCommon.GotoWuQiPage();
            }
            else if (this.lianHuaEquipInfo.Type == (int)EquipType.BaoWu)
            {
                LianHuaCommon.GotoBaoWuPage();
            }
            else if (this.lianHuaEquipInfo.Type == (int)EquipType.FangJu)
            {
                LianHuaCommon.GotoFangJuPage();
            }
        }
        else
        {
            LianHuaCommon.GotoWuJiangPage();
        }
    }

    private void addWuJiang()
    {
		// The rule gets null instead of a page because only its filter and comparer are used here.
		LianHuaWuJiangRule taxiAndFilterWuJiang = new LianHuaWuJiangRule(null);
		Predicate<OneCardInfo> filterWuJiang = taxiAndFilterWuJiang.GetFilter();
		Comparison<OneCardInfo> comparer = taxiAndFilterWuJiang.GetComparer();
		List<OneCardInfo> listFilterShangZhengWuJiang = new List<OneCardInfo>();
		foreach (OneCardInfo item in GameDataMng.UserInfo.cards.Values)
		{
			if (filterWuJiang(item))
			{
				listFilterShangZhengWuJiang.Add(item);
			}
		}

		// Sorting happens before the pick, so the first unlocked card in the rule's order is the
		// one chosen.
		listFilterShangZhengWuJiang.Sort(comparer);

		// Whether the filter leaves nothing or every match is locked, the player sees the same
		// NoLianHuaWuJiang tip.
		if (listFilterShangZhengWuJiang.Count == 0)
		{
			Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(MLString.NoLianHuaWuJiang, 2.5f);
		}
		else
		{
			for (int i = 0; i < listFilterShangZhengWuJiang.Count; i++)
			{
				// Locked cards are skipped. For example, with sorted cards [locked, unlocked,
				// unlocked], the second card goes into the slot.
				if (listFilterShangZhengWuJiang[i].LockState == false)
				{
                    this.UpdateUI(listFilterShangZhengWuJiang[i]);
					return;
				}
			}
			Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
			tip.SetData(MLString.NoLianHuaWuJiang, 2.5f);
		}
    }

    private void addEquip()
    {
        // EquipType.All skips the type test, so only the Grade and Site checks decide which items
        // qualify.
        LianHuaEquipRule taxiAndFilterEquip = new LianHuaEquipRule(null, EquipType.All);

        Predicate<OneEquipInfo> filterEquip = taxiAndFilterEquip.GetFilter();
        Comparison<OneEquipInfo> comparer = taxiAndFilterEquip.GetComparer();

        List<OneEquipInfo> listFilterEquip = new List<OneEquipInfo>();

        foreach (OneEquipInfo item in GameDataMng.UserInfo.userEquip.Values)
        {
            if (filterEquip(item))
            {
                listFilterEquip.Add(item);
            }
        }

        listFilterEquip.Sort(comparer);

        if (listFilterEquip.Count == 0)
        {
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(MLString.NoLianHuaEquip, 2.5f);
        }
        else
        {
            // Same pick rule as addWuJiang: the first unlocked item in comparer order, otherwise
            // the NoLianHuaEquip tip.
            for (int i = 0; i < listFilterEquip.Count; i++)
            {
                if (listFilterEquip[i].LockState == false)
                {
                    this.UpdateUI(listFilterEquip[i]);
                    return;
                }
            }
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(MLString.NoLianHuaEquip, 2.5f);
        }
    }

	private void lianHua()
	{
        // The card is checked first, but UpdateUI never leaves both fields set, so only one
        // request goes out. With nothing chosen, a tip is shown and no request is made.
        if (lianHuaCardInfo != null)
        {
            WebRequestHelper.LianHuaWuJiang(lianHuaCardInfo.ID, this.callback);
        }
        else if (lianHuaEquipInfo != null)
        {
            WebRequestHelper.LianHuaEquip(lianHuaEquipInfo.ID, this.callback);
        }
        else
        {
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(MLString.NotSelectLianHuaItem, 2.5f);
        }
	}

	/// <summary>
	/// Handles the server reply. A missing result key leaves result empty, so the reply is treated
	/// like any non-Succeed answer: the screen does not change and the selection stays.
	/// </summary>
	private void callback(JsonData data)
	{
		string result = string.Empty;
		if(data.ContainsKey("result"))
		{
			result = (string)data["result"];
		}
		if (result == "Succeed")
		{
			// The reward panel is shown only when the reply carries a reward; the slot is cleared
			// after any success.
			if (data.ContainsKey("reward"))
			{
				bagReward r = GameDataMng.JsonToObject<bagReward>(data["reward"]);
				BaoXiang page = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0f, 0f, -37f));
                page.SetData(r);
			}
            this.UpdateUI();
		}
	}

	private void gotoShenMiShangDian()
	{
		MainMenuMeths.Inst.GotoNovice(RewardType.MysticalShopType);
    }

    /// <summary>
    /// Clears the selection: both fields become null, both images are hidden rather than destroyed,
    /// and the add icon comes back.
    /// </summary>
    public void UpdateUI()
    {
        this.lianHuaCardInfo = null;
        if (this.wuJiangImage != null)
        {
            this.wuJiangImage.gameObject.SetActive(false);
        }
        this.lianHuaEquipInfo = null;
        if (this.equipImage != null)
        {
            this.equipImage.gameObject.SetActive(false);
        }
        this.nameText.Text = string.Empty;
        this.iconAdd.gameObject.SetActive(true);
    }

    public void UpdateUI(OneCardInfo cardInfo)
    {
        // The CardCommon view is created on the first card pick, under addButton and scaled to
        // 1.2. Later picks reuse it through SetActive and Init.
        if (this.wuJiangImage == null)
        {
            this.wuJiangImage = ComUICtrl.CreateComponent<CardCommon>(this.addButton.transform, new Vector3(0f, 0f, -1f));
            this.wuJiangImage.Init(cardInfo, true, false);
            this.wuJiangImage.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            this.wuJiangImage.gameObject.SetActive(true);
            this.wuJiangImage.Init(cardInfo, true, false);
        }
        this.nameText.Text = cardInfo.Name;
        // Hiding the equipment image and the add icon leaves only the card visible in the slot.
        if (this.equipImage != null)
        {
            this.equipImage.gameObject.SetActive(false);
        }
        this.iconAdd.gameObject.SetActive(false);


        // The fields are written last; after this call lianHuaCardInfo holds the card and
        // lianHuaEquipInfo is null.
        this.lianHuaCardInfo = cardInfo;
        this.lianHuaEquipInfo = null;
    }

    /// <summary>
    /// Mirror of the card overload for equipment: it creates the EquipCommon view on first use,
    /// hides the card image and add icon, and leaves only lianHuaEquipInfo set.
    /// </summary>
    public void UpdateUI(OneEquipInfo equipInfo)
    {
        if (this.equipImage == null)
        {
            this.equipImage = ComUICtrl.CreateComponent<EquipCommon>(this.addButton.transform, new Vector3(0f, 0f, -1f));
            this.equipImage.Init(equipInfo, true, false);
            this.equipImage.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            this.equipImage.gameObject.SetActive(true);
            this.equipImage.Init(equipInfo, true, false);
        }
        this.nameText.Text = equipInfo.Name;
        if (this.wuJiangImage != null)
        {
            this.wuJiangImage.gameObject.SetActive(false);
        }
        this.iconAdd.gameObject.SetActive(false);

        this.lianHuaCardInfo = null;
        this.lianHuaEquipInfo = equipInfo;
    }
}
