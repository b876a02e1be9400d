/*
 * Shows the arena leaderboard as four tabs over one scrolling list. Start builds the title and
 * tabs, then opens tab 0. Each tab switch marks its button and asks the server for that tab's
 * ranking, and the reply rebuilds the shared list in place. Each row's button fetches that
 * player's details, and showInfo opens a page with them.
 */
using System;
using System.Collections.Generic;
using LitJson;

internal class ArenaRankPage : PageBase
{
	private List<TexStateButton> tabBtnList = new List<TexStateButton>();
	private UIEffectList opponentList;

	/// <summary>
	/// Starts at -1 so that the first switchTab(0) gets past the same-tab guard.
	/// </summary>
	private int curIndex = -1;
	
	public override string BG_Name { get { return "QiangHua/bg"; } }

	public override void Start()
	{
		base.Start();
		
		ComUICtrl.CreateTitleWithCloseBtn(gameObject, new UnityEngine.Vector3(0, 69.19168f, -200), string.Format(MLString.ArenaRank2, GameDataMng.UserInfo.ArenaRank), () => ArenaPage.Inst.SwitchPanel(ArenaPanel.Home),  FontSize.MID);
		CreateTabs(gameObject);
		
		switchTab(0);
	}
	
	private void CreateTabs(UnityEngine.GameObject parent)
	{
		var tabParent = ComUICtrl.CreateObj(parent, new UnityEngine.Vector3(0f, 58.43651f, -200f), "TabObj", false);
		
		// Tab x positions are -50 + 33 * i, giving -50, -17, 16 and 49; temp gives each click
		// handler its own copy of i.
		for (var i = 0; i < 4; i++)
		{
			var temp = i;
			
			tabBtnList.Add(ComUICtrl.CreateTexStateButton(tabParent, new UnityEngine.Vector3(-50f + 33 * i, 0f), "CommonBtnUI/Tab", () => { switchTab(temp); }, "paihang_" + i));
		}
	}
	
	private void switchTab(int index)
	{
		if (curIndex == index)
			return;
		
		curIndex = index;
		
		setBtnState(index);
		
		// The server is sent index + 1, so tabs 0 to 3 ask with values 1 to 4.
		new WebRequest("arena", "arenaTop", msg => {
			resetList(GameDataMng.JsonToObject<ArenaOpponentInfo>(msg).PlayerInfo);
		}, "params", (index + 1).ToString());
	}
	
	private void setBtnState(int index)
	{
		for (var i = 0; i < tabBtnList.Count; i++)
			if (i == index)
				tabBtnList[i].SetButtonState((int)StateButton.EBtnState.click);
			else
				tabBtnList[i].SetButtonState((int)StateButton.EBtnState.normal);
	}
	
	private void resetList(Dictionary<int, ArenaOpponentInfo.UserInfo> opponents)
	{
		if (opponentList == null)
		{
			opponentList = CreateScrollEffectList<UIEffectList>(52.71877f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "battlePersonList", 450f, true, 1.2f);
		}
		else
		{
			opponentList.ScrollListTo(0f);
		}
		
		var i = 0;
		foreach (var kvp in opponents)
		{
			// Rows are reused. One is added only when there are more entries than rows, and
			// leftovers are removed below, so three entries after a list of five rows leave three
			// rows.
			if (i >= opponentList.Count)
			{
				var ui = ComUICtrl.CreateComponent<ArenaOpponentItem>(null, UnityEngine.Vector3.zero);
				opponentList.AddItem(ui);
			}
			
			var info = kvp.Value;
			var entryItem = opponentList.GetItem(i) as ArenaOpponentItem;
			
			entryItem.SetBattlePlayerListInfo(info, MLString.CHA_KAN, showInfo);

			// info is declared inside the loop, so each callback keeps its own player's ID.
			entryItem.BtnCallback = () => WebRequestHelper.GetPlayerInfo(info.ID, showInfo);
			
			i += 1;
		}
		
		while (i < opponentList.Count)
		{
			opponentList.RemoveItem(i, true);
		}
		opponentList.showEffect(UIEffectList.MOVE_TYPE.FromLeft);
	}
	
	private void showInfo(JsonData msg)
	{
		var lookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
		var infoPage = CreatePage<LookPlayerInfoPage>();
		infoPage.lookPlayerInfoMsg = lookPlayerInfoMsg.result;
	}
}
