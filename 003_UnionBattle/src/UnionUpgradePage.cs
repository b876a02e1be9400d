/*
 * Shows the union level-up page. The static Init must run first; it builds three before-and-after
 * rows from the union's current and next-level info, so NextLevelInfo must be non-null there.
 * Start adds the sound, frame, titles, the experience-needed or max-level line, an extra unlock
 * line at level 3, the rows and the level-up art. It also creates a blink control that switches
 * back to the union home panel.
 */
using System.Collections.Generic;

public class UnionUpgradePage : UpgradeBase
{
	private static List<UpgradeData> upgradeDataList = new List<UpgradeData>();

	public static void Init(UnionInfo unionInfo)
	{
		UnionInfo nextLevelInfo = unionInfo.NextLevelInfo;
		// Clearing first stops repeated Init calls from stacking duplicate rows.
		UnionUpgradePage.upgradeDataList.Clear();
		// Each row holds a label, the current value and an arrow with the next value in green.
		// SetTextData joins them, so level 3 reads as label + "   3" + " -> " + green + "4".
		UpgradeData item = new UpgradeData(MLString.UnionInfo_Level, "   " + unionInfo.Level, " -> " + MLString.COMMON_GREEN + nextLevelInfo.Level);
		UpgradeData item2 = new UpgradeData(MLString.UnionInfo_MemberLimit, "   " + unionInfo.MemberNumMax, " -> " + MLString.COMMON_GREEN + nextLevelInfo.MemberNumMax);
		// The unlocked-affairs row shows level numbers as its values.
		UpgradeData item3 = new UpgradeData(MLString.UnionInfo_AffairsUnlocked, "   " + unionInfo.Level, " -> " + MLString.COMMON_GREEN + nextLevelInfo.Level);
		UnionUpgradePage.upgradeDataList.Add(item);
		UnionUpgradePage.upgradeDataList.Add(item2);
		UnionUpgradePage.upgradeDataList.Add(item3);
	}

	public override void Start()
	{
		base.Start();
		SEManager.playSE("huanhu", false, false, null);
		UnionInfo union = GameDataMng.UserInfo.Union;
		Goblin.Create(base.transform, "UpGrade/Kuang_BG", new UnityEngine.Vector3(0f, -9f, 2f), gbd_UpGrade.UnionLevelUp);
		ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(0f, 30.67281f, -2f), "TI_LI_HE_JUN_LING", MLString.UnionUpgrade_Title, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(0f, -17.62097f, -2f), "shengJiJiangLi", MLString.XIAO_TI_SHI, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		string text = string.Empty;
		// A null next level means the union is at the top level.
		if (union.NextLevelInfo == null)
		{
			text = MLString.UnionUpgrade_MaxLevel;
		}
		else
		{
			text = string.Format(MLString.UnionUpgrade_ExpNeeded, union.ExpNeeded);
		}
		ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(-35.57777f, -37.39569f, -2f), "shengJiTongQian", text, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		if (union.Level == 3)
		{
			ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(-35.57777f, -56.89784f, -2f), "shengJiYuanBao", MLString.UnionUpgrade_Unlock3, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		}
		this.SetTextData(UnionUpgradePage.upgradeDataList);
		base.SetLvUpObj("UpGrade/lv_up");
		ComUICtrl.CreateBlink(base.gameObject, delegate
		{
			UnionPage.Inst.SwitchPanel(UnionPanel.Home, new object[0]);
		}, -79.25f, -100f);
	}

	private void SetTextData(List<UpgradeData> upgradeDataList)
	{
		// Rows start at x -26.7, y 17.042 and drop 9.712 each, so three rows sit at y 17.042, 7.33
		// and -2.382.
		float num = -26.69841f;
		float num2 = 17.042f;
		int num3 = 0;
		using (List<UpgradeData>.Enumerator enumerator = upgradeDataList.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				UpgradeData item = enumerator.Current;
				string str = string.Empty;
				ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(num, num2, -2f), "upgradeDataListDataItem", item.upTypeStr + str + item.upOrgValue + item.upCurValue, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
				num2 += -9.712f;
				num3++;
			}
		}
	}
}
