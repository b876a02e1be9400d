/*
 * Shows one card's detail page with two views, the card info panel and a LieZhuan panel, swapped
 * under a single root object. The title's left button opens the LieZhuan view and is hidden while
 * that view shows. The right button returns to the info view, or closes the page when the info
 * view is already showing. Init must run before Start, which reads the card to build the title.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using LitJson;

class CardInfoPage : PageBase {
	enum TabType {
		WuJiang,
		LieZhan,
		MAX,
	}
	private OneCardInfo cardInfo;

	private GameObject m_PanelRoot;
	private UIScrollList scrollList;
    private Action<OneCardInfo> changeAct;
    private Title mTitle;
    /// <summary>
    /// Copied to the info panel each time that view is built, so a change takes effect on the next
    /// switch to it.
    /// </summary>
    public bool Enabled = true;
	
	public override int BG_Top_Y{
		get{
			return MAIN_TOP;
		}
	}
	
	public void Init(OneCardInfo cardInfo, Action<OneCardInfo> changeAct = null) {
		this.cardInfo = cardInfo;
        this.changeAct = changeAct;
	}
	
	TabType panelState;
	
	public override void Start() {
		base.Start();
		// Builds the title from the faction colour tag from ZhenYing, followed by the name in
		// white.
		string titleString = ZhenYing.getColorName(this.cardInfo.ZhengYing) + " [#ffffff]" + cardInfo.Name;
		mTitle = new Title(gameObject, -200,titleString,
            MLString.LieZhuan,delegate() {CreateResume();},
            MLString.FAN_HUI,delegate() { if(panelState == TabType.WuJiang) { DestroySelf(); } else if(panelState == TabType.LieZhan) { SelectPanel(TabType.WuJiang); } }, FontSize.TITLE);
		SelectPanel(TabType.WuJiang);
	}

	private void CreateTabs() {
		float z_pos = -200;
		// Creates one button per TabType before MAX, so tabNames must hold at least that many
		// entries.
		int tabsNum = (int)TabType.MAX;
		TexButton[] buttons = new TexButton[tabsNum];
		for(int i = 0; i < tabsNum; i++) {
			int index = i;
			// Each tab sits at x = -50 + 33 * index; for example, index 1 is placed at -17.
			buttons[index] = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-50 + 33 * index, 83.30399f, z_pos), delegate() {
				SetTabState(index);
			},tabNames[i],
			"CommonBtnUI/botton_tab",
			SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,FontSize.None,30);
			TabButtons.Add(buttons[index]);
		}
		Goblin.CreateSimple(this.transform, new Vector3(0f, 78.71011f, z_pos - 1f), "CommonBtnUI/bg_xian", default(System.Nullable<Rect>), GBE_Anchor.MiddleCenter);
	}

	private List<TexButton> TabButtons = new List<TexButton>();

	private void SetTabState(int index) {
		foreach(TexButton button in TabButtons) {
			// All tabs are grayed first, so only the chosen one looks active.
			button.SetGray();
		}
		TabButtons[index].SetCommon();
		SelectPanel((TabType)index);
	}
	
	private string[] tabNames = new string[]{MLString.WU_JIANG,MLString.LieZhuan};
	private void SelectPanel(TabType tabType) {
		// The old root and its panel are destroyed before the new one is built, so only one panel
		// sits under the page.
		if(this.m_PanelRoot != null) {
			Destroy(this.m_PanelRoot);
		}
		this.m_PanelRoot = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "PanelRoot");	

		bool isError = false;
		switch(tabType) {
		case TabType.WuJiang:
			mTitle.LeftBtn.gameObject.SetActive(true);
			CardInfoPanel cardInfoPanel = MyPanelBase.CreatePanel<CardInfoPanel>(this.m_PanelRoot.transform, Vector3.zero);
            cardInfoPanel.Init(cardInfo, changeAct);
            cardInfoPanel.Enabled = Enabled;
			break;
		case TabType.LieZhan:
			mTitle.LeftBtn.gameObject.SetActive(false);
			CardLieZhuanPanel cardZhanYiPanel = MyPanelBase.CreatePanel<CardLieZhuanPanel>(this.m_PanelRoot.transform, Vector3.zero);
			cardZhanYiPanel.Init(cardInfo);
			break;
		default:
			MyDebug.LogError("Wrong tab type : " + tabType.ToString());
			isError = true;
			break;
		}
		// An unknown tab leaves panelState unchanged, so the back button keeps acting on the last
		// valid view.
		if(!isError) {
			this.panelState = tabType;
		}
	}

	public void CreateResume() {
		SelectPanel(TabType.LieZhan);
	}

	private void rr() {
		CreateResume();
	}
	private void rs() {
		if(panelState == TabType.WuJiang) { DestroySelf(); } else if(panelState == TabType.LieZhan) { SelectPanel(TabType.WuJiang); }
	}
}
