/*
 * Lets the player spend exploit points to level talents, which are listed on two tabs that share
 * one scrolling list. Start builds the title and tabs and opens tab 0. switchTab picks one of the
 * user's two talent id lists, and resetList fills reusable ArenaTalentItem rows from it. Each row
 * reads the user's level and the next level's data to decide what it shows and whether an upgrade
 * is allowed. After a successful upgrade the row calls RefreshList on its page, which rebuilds the
 * current tab, and refreshes the arena page's top UI.
 */
using System;
using System.Collections.Generic;
using LitJson;

internal class ArenaShopPage : PageBase
{
	private List<TexStateButton> tabBtnList = new List<TexStateButton>();
	
	private NumberSprite SpriteNum;
	private TexStateButton Btn_SheShi;
	private TexStateButton Btn_ZhenYing;
	private StateButton Btn_ZhenXing;
	private UIEffectList list;
	/// <summary>
	/// The tab count follows this array; in switchTab, index 0 maps to Talent_JunShi and index 1 to
	/// Talent_NeiZheng.
	/// </summary>
	private string[] tabNames = { MLString.TALENT_JUNSHI, MLString.TALENT_NEIZHENG };
	
	private int curIndex = -1;
	
	public override string BG_Name { get { return "QiangHua/bg"; } }
	
	public override int BG_Top_Y { get { return PageBase.MAIN_TOP; } }
	
	public override void Start()
	{
		base.Start();
		
		ComUICtrl.CreateTitleWithCloseBtn(gameObject, new UnityEngine.Vector3(0, 69.19168f, -200), MLString.TALENT_UPDATE_EXPLOIT_CHANGE, () => ArenaPage.Inst.SwitchPanel(ArenaPanel.Home), FontSize.MID);
		CreateTabs(gameObject);
		
		switchTab(0);
	}
	
	private void CreateTabs(UnityEngine.GameObject parent)
	{
		var tabParent = ComUICtrl.CreateObj(parent, new UnityEngine.Vector3(0f, 58.43651f, -200f), "TabObj", false);
		
		for (var i = 0; i < tabNames.Length; i++)
		{
			var temp = i;
			
			// A tab click scrolls to the top before switching; list already exists by then because
			// Start filled tab 0.
			tabBtnList.Add(ComUICtrl.CreateTexStateButton(tabParent, new UnityEngine.Vector3(-50f + 33 * i, 0f), "CommonBtnUI/Tab", () => { list.ScrollListTo(0f); switchTab(temp); }, tabNames[i]));
		}
	}
	
	private void switchTab(int index)
	{
		// Selecting the shown tab does nothing; RefreshList gets past this by clearing curIndex.
		if (curIndex == index)
			return;
		
		curIndex = index;
		
		switch (index)
		{
		case 0:
			resetList(GameDataMng.UserInfo.Talent_JunShi);
			break;
		case 1:
			resetList(GameDataMng.UserInfo.Talent_NeiZheng);
			break;
		}
		
		for (var i = 0; i < tabBtnList.Count; i++)
			if (index == i)
				tabBtnList[i].SetButtonState((int)StateButton.EBtnState.click);
			else
				tabBtnList[i].SetButtonState((int)StateButton.EBtnState.normal);
	}
	
	private void resetList(List<int> talentList)
	{
		if (list == null)
			list = CreateScrollEffectList<UIEffectList>(52.71877f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "List", 405f, true, 1.2f);
		
		var i = 0;
		var row = 0;
		// A talent id missing from the game data is skipped and takes no row; row counts only the
		// rows filled.
		for (; i < talentList.Count; i++)
		{
			TalentType info = null;
			
			if (!GameDataMng.GameInfo.Talent.TryGetValue(talentList[i], out info))
				continue;
			
			if (row >= list.Count)
			{
				var ui = ComUICtrl.CreateComponent<ArenaTalentItem>(null, UnityEngine.Vector3.zero);
				list.AddItem(ui);
			}
			
			// Setting TalentInfo redraws that row at once.
			var entryItem = list.GetItem(row++) as ArenaTalentItem;
			entryItem.TalentInfo = info;
		}
		
		// Removes leftover rows from a longer earlier tab; removing at row each time works because
		// later rows shift down.
		while (row < list.Count)
			list.RemoveItem(row, true);
		
		list.showEffect(UIEffectList.MOVE_TYPE.FromRight);
	}
	
	/// <summary>
	/// Rebuilds the shown tab from current user data; curIndex is set to -1 so that switchTab does
	/// not return early.
	/// </summary>
	public void RefreshList()
	{
		var temp = curIndex;
		curIndex = -1;
		switchTab(temp);
	}
}

/// <summary>
/// One talent row. fillUIs works out the level, unmet conditions, cost and effect value and stores
/// three flags, which btnCallback checks before asking the server to upgrade.
/// </summary>
internal class ArenaTalentItem : UIEffectListItem
{
	private TalentType talentInfo;
	
	private ArenaShopPage parent;
	private Goblin image;
	private SpriteText name;
	private SpriteText need;
	private SpriteText effect;
	private SpriteText condition;
	private TexButton upBtn;
	private SpriteText[] condArray = new SpriteText[2];
	
	/// <summary>
	/// x is the left edge of the condition texts, and z is the depth of every child.
	/// </summary>
	private float x = -30f;
	private float z = -1f;
	private bool isCondMeet;
	private bool isMaxLevel;
	private bool isExploitEnough;
	
	/// <summary>
	/// Storing and filling in one step keeps talentInfo, which btnCallback uses, matching what is
	/// shown.
	/// </summary>
	public TalentType TalentInfo { set { fillUIs(talentInfo = value); } }
	
	private ArenaShopPage Parent { get { return parent == null ? parent = PageBase.GetParent<ArenaShopPage>(gameObject) : parent; } }
	
	public override void Start2()
	{
		base.Start2();
		
		GB_Bg = Goblin.CreateSimple(transform, UnityEngine.Vector3.zero, "ListSource/liebiao_small");
		createUIs(GB_Bg.gameObject);
	}
	
	private void createUIs(UnityEngine.GameObject parent)
	{
		image = Goblin.Create(parent.transform, "Image", new UnityEngine.Vector3(-48.26118f, 0.3271179f, z), gbd_comm.Talent);
		image.transform.localScale = new UnityEngine.Vector3(0.8088f, 0.8088f, 1f);
		
		name = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(-26.8050404f, 12.6896439f, z), "Name", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		need = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(43.27246f, 12.6896439f, z), "Name", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
		
		var width = -30f;
		
		// When GameConfig.Language is TH, the effect and condition lines start a little further
		// left.
		if (GameConfig.Language == LanguageType.TH)
			width = -36.436f;
		
		effect = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(width, 3.827559f, z), "Effect", string.Empty, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		condition = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(width, -5.740616f, z), "Condition", string.Empty, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		condArray[0] = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(x, -5.740616f, z), "Condition", string.Empty, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		condArray[1] = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(x, -5.740616f, z), "Condition", string.Empty, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		
		upBtn = ComUICtrl.CreateTexButton(parent, new UnityEngine.Vector3(43.27246f, -8.402489f, z), btnCallback, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
	}
	
	private void fillUIs(TalentType talentInfo)
	{
		isCondMeet = true;
		isMaxLevel = true;
		isExploitEnough = true;
		
		var level = 0;
		
		// A talent the user has not learned leaves level at 0.
		GameDataMng.UserInfo.Talents.TryGetValue(talentInfo.ID, out level);
		
		TalentInfo_M talentInfoMCur = null;
		TalentOrgInfo talentOrgInfoNext = null;
		
		var color = MLString.FIGHTRESULT_RED;
		
		var conditionIndex = 0;
		
		if (GameDataMng.GameInfo.TalentDetail.TryGetValue(talentInfo.ID, out talentInfoMCur))
		{
			// Conditions and cost come from level + 1; with no such entry, no condition is checked
			// and the cost is 0.
			if (talentInfoMCur.TalentInfo.TryGetValue(level + 1, out talentOrgInfoNext))
			{
				TalentType tT; int value;
				
				if (GameDataMng.GameInfo.Talent.TryGetValue(talentOrgInfoNext.NCond1, out tT))
				{
					// The condition is unmet when the user lacks the prerequisite talent or holds
					// it below NCond1Lv, for example needing level 3 while at level 2. A
					// prerequisite id unknown to the game data is ignored.
					if (!GameDataMng.UserInfo.Talents.TryGetValue(talentOrgInfoNext.NCond1, out value) || value < talentOrgInfoNext.NCond1Lv)
					{
						isCondMeet = false;
						
						condition.Text = color + MLString.ArenaTalentNeed;
						condArray[conditionIndex].Text = color + string.Format(MLString.ArenaTalentLevel, tT.Name, talentOrgInfoNext.NCond1Lv);
						conditionIndex++;
					}
				}
				
				// Rank passes when NRank is 0 or the user's ArenaRank is at most NRank; with NRank
				// 100, rank 150 fails and rank 80 passes.
				if (talentOrgInfoNext.NRank > 0 && GameDataMng.UserInfo.ArenaRank > talentOrgInfoNext.NRank)
				{
					isCondMeet = false;
					
					condition.Text = color + MLString.ArenaTalentNeed;
					condArray[conditionIndex].Text = color + string.Format(MLString.ArenaRank3, talentOrgInfoNext.NRank);
					// At most two conditions can fail, matching condArray's two slots.
					conditionIndex++;
				}
			}
		}
		
		isMaxLevel = level == talentInfo.MaxLevel;
		
		var needExploit = talentOrgInfoNext == null ? 0 : talentOrgInfoNext.NExploit;
		
		isExploitEnough = needExploit <= GameDataMng.UserInfo.Exploit;
		
		var setValue = 0;
		
		TalentOrgInfo temp = null;
		
		// The shown effect uses the current level's intValue; level 0 with no entry shows 0.
		if (talentInfoMCur != null && talentInfoMCur.TalentInfo.TryGetValue(level, out temp))
			setValue = temp.intValue;
		
		image.SetCellTexture("TalentInfo/" + talentInfo.Image, 0, 0);
		name.Text = string.Format("{0} ({1}/{2})", talentInfo.Name, level, talentInfo.MaxLevel);
		// The cost shows green when affordable and red otherwise, then switches back to white.
		need.Text = string.Format(MLString.ArenaTalentCost, (isExploitEnough ? "[#00ff00]" : "[#ff0000]") + needExploit + "[#ffffff]");
		effect.Text = talentInfo.Descr.Replace("{value}", "[#00ff00]" + setValue + "[#ffffff]");
		
		// Rows are reused, so slots not filled this time are cleared.
		for (; conditionIndex < condArray.Length; conditionIndex++)
			condArray[conditionIndex].Text = string.Empty;
		
		fixConditions(isCondMeet);
		
		if (isMaxLevel)
		{
			upBtn.SetGray();
			upBtn.Text = "MAX";
			upBtn.spriteText.SetColor(UnityEngine.Color.red);
		}
		else
		{
			upBtn.Text = MLString.SHENG_JI;
			
			// The button looks active only when both the conditions and the exploit suffice.
			// btnCallback still checks the flags and shows a tip for the first one that fails.
			if (isCondMeet && isExploitEnough)
				upBtn.SetCommon();
			else
				upBtn.SetGray();
		}
	}
	
	private void btnCallback()
	{
		// Checks run in the order max level, conditions, exploit, so only the first failure is
		// reported.
		if (isMaxLevel)
		{
			ComUICtrl.CreatePopTip(MLString.ArenaTalentFull);
			return;
		}
		
		if (!isCondMeet)
		{
			ComUICtrl.CreatePopTip(MLString.ArenaTalentCond);
			return;
		}
		
		if (!isExploitEnough)
		{
			ComUICtrl.CreatePopTip(MLString.ArenaTalentLackOfScore);
			return;
		}
		
		WebRequestHelper.UpSkillByExploit(talentInfo.ID, msg => {
			// Refreshing the parent rebuilds every row, so talents that require this one update as
			// well.
			Parent.RefreshList();
			ArenaPage.Inst.FillTopUIs();
			ComUICtrl.CreatePopTip(MLString.UPGRADE_SUCCESS);
		});
	}
	
	private void fixConditions(bool isCondMeet)
	{
		// Text from an earlier fill of this reused row must be cleared, because fillUIs sets
		// condition only when a condition is unmet.
		if (isCondMeet)
		{
			condition.Text = string.Empty;
			condArray[0].Text = string.Empty;
			condArray[1].Text = string.Empty;
		}
		else
		{
			var width = 2f;
			
			if (GameConfig.Language == LanguageType.TH)
				width = -5.5f;
			
			// The first condition sits after the condition label's width, and the second sits one
			// line lower; with boundary.x 20, the first starts at -30 + 20 + 2 = -8.
			condArray[0].transform.localPosition = new UnityEngine.Vector3(x + condition.boundary.x + width, -5.740616f, z);
			condArray[1].transform.localPosition = new UnityEngine.Vector3(x + condition.boundary.x + 2f, -11.04144f, z);
		}
	}
}
