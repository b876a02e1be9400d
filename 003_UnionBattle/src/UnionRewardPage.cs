/*
 * Builds the daily union reward page and handles claiming the reward. CheckClickNum reads only
 * global user and game data, so it can be called without a page instance. Start draws the fixed
 * decoration and the claim button once, then calls CreateUIs. CreateUIs builds the level-dependent
 * part under a single _root object, so it can be rebuilt after the union level changes or the
 * player is removed from the union. _unionLevel holds the level that the current layout was built
 * for. GetBtnCallback compares it with the live level after a claim to decide whether to rebuild
 * the layout or only gray the button.
 */
using UnityEngine;
using LitJson;

class UnionRewardPage : PageBase
{
	#region 静态成员
	/// <summary>
	/// Returns -1 when the player is below the union level threshold or no reward config is loaded.
	/// It returns 1 when the player has no union (ID 0) or the reward flag is nonzero, and 0
	/// otherwise.
	/// </summary>
	public static int CheckClickNum()
	{
		if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.UnionConfig.LevelThreshold
			|| GameDataMng.GameInfo.UnionRewardConfig == null)
			return -1;

		if (GameDataMng.UserInfo.Union.ID == 0 || GameDataMng.UserInfo.UnionRewardFlag != 0)
			return 1;

		return 0;
	}
	#endregion

	TexButton _getBtn;
	GameObject _root;
	int _unionLevel;

	public override void Start()
	{
		base.Start();

		ComUICtrl.CreatText(gameObject, new Vector3(-61.5f, 31, -1f),
							"Descr", MLString.UnionDailyReward_Tip, Color.white, FontSize.SML,
							SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
							100f, 0, true);

		// The button lives outside _root, so CreateUIs never destroys it. CreateUIs only grays or
		// hides it.
		_getBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-30.5f, 13.5f, -1f),
											GetBtnCallback, MLString.LING_QU, "CommonBtnUI/button_H",
											SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

		Goblin.CreateSimple(transform, new Vector3(34f, 37, -1f), "Cards/newzhangfei", null, GBE_Anchor.MiddleCenter
			).transform.localScale = new Vector3(1.24f, 1.24f, 1);
		Goblin.CreateSimple(transform, new Vector3(-32.5f, 52, -1f), "JiangLi/txt_gonghui", null, GBE_Anchor.MiddleCenter);
		Goblin.CreateSimple(transform, gbd_comm.TextBackLeft, new Rect(0, 0, 350f, 130f), "BlackBack", GBE_Anchor.MiddleLeft
			).transform.localPosition = new Vector3(-67f, 52.5f, 0);

		ComUICtrl.CreateWallBg(gameObject, new Vector3(0, -32f, 0), false, 330f
			).transform.localScale = new Vector3(1, 1.05f, 1);

		CreateUIs();
	}

	private void CreateUIs()
	{
		// Captured before building, so the claim callback can later tell whether the layout is
		// stale.
		_unionLevel = GameDataMng.UserInfo.Union.Level;

		// Destroying the previous root first keeps repeated rebuilds from stacking duplicate
		// reward rows.
		if (_root != null)
			GameObject.Destroy(_root);
		_root = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -1f), "Root", false);

		// A flag of 0 means the reward is already claimed. The button is only ever grayed here,
		// never restored.
		if (GameDataMng.UserInfo.UnionRewardFlag == 0)
			_getBtn.SetGray();

		// Players without a union (ID 0) get no claim button. They see the apply button from the
		// fallback branch instead.
		_getBtn.gameObject.SetActive(GameDataMng.UserInfo.Union.ID != 0);

		bagReward reward;
		if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(_unionLevel, out reward) && reward != null)
		{
			//当前级别天赏
			Goblin textBack = Goblin.CreateSimple(_root.transform, gbd_comm.TextBackCenter, new Rect(0, 0, 590f, 26f), "FadeBg", GBE_Anchor.MiddleCenter);
			textBack.SetCellColor(new Color(0.5882353f, 0.03137255f, 0.03137255f), 0, 0);
			textBack.transform.localPosition = new Vector3(0, -4.3f, -1f);

			ComUICtrl.CreatText(textBack.gameObject, new Vector3(0, 0, -1f), "LevelTip",
								string.Format(MLString.UnionDailyReward_CurLevel, GameDataMng.UserInfo.Union.Level), Color.white,
								FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
								100f, 0, true);

			GameObject curRewardObj = bagRewardExt.GetFullImg(reward, _root, new Vector3(-40f,
				-18.7f, -1f), 40f, 2);

			//下一级别天赏
			bool isNext = GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(_unionLevel + 1, out reward);

			if (isNext && reward != null)
			{
				Goblin nextTextBack = Goblin.CreateSimple(_root.transform, gbd_comm.TextBackCenter, new Rect(0, 0, 590f, 26f), "FadeBg", GBE_Anchor.MiddleCenter);
				nextTextBack.SetCellColor(new Color(0.5882353f, 0.03137255f, 0.03137255f), 0, 0);
				nextTextBack.transform.localPosition = new Vector3(0, -35.5f, -1f);

				Goblin.CreateSimple(nextTextBack.transform, new Vector3(-24.5f, -0.4556313f, -1f),
									"JiangLi/jiantou", null, GBE_Anchor.MiddleCenter);
				Goblin.CreateSimple(nextTextBack.transform, new Vector3(24.5f, -0.4556313f, -1f),
									"JiangLi/jiantou", null, GBE_Anchor.MiddleCenter);

				ComUICtrl.CreatText(nextTextBack.gameObject, new Vector3(0, 0, -1f), "IntoTip", MLString.UnionDailyReward_NextReward, Color.white,
									FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
									100f, 0, true);

				bagRewardExt.GetFullImg(reward, _root, new Vector3(-40f, -50.5f,
					-1f), 40f, 2);
			}
			else
			{
				// With no next-level entry, the single current reward is moved up and centred at
				// (0, -6).
				curRewardObj.transform.localPosition = new Vector3(0, -6f, -1f);
			}
		}
		else if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(1, out reward) && reward != null)
		{
			// Fallback when the current level has no entry, such as level 0 after leaving a union.
			// It previews the level-1 reward and adds a button that goes to the union screen.
			bagRewardExt.GetFullImg(reward, _root, new Vector3(-40f, -23f, -1f),
										  40f, 2);

			ComUICtrl.CreateTexButton(_root, new Vector3(0, -55f, -1f),
									  MainMenuMeths.Inst.gotoUnion, MLString.UnionDailyReward_Apply, "CommonBtnUI/button_H",
									  SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		}
	}

	private void GetBtnCallback()
	{
		if (GameDataMng.UserInfo.UnionRewardFlag == 0)
		{
			ComUICtrl.CreatePopTip(MLString.UnionDailyReward_HaveGot);
			return;
		}
		WebRequestHelper.GetUnionReward((JsonData msg) =>
		{
			if (msg.ContainsKey("Error"))
			{
				int code;
				// A missing or non-numeric code parses to 0, so only the code 1 case is handled.
				// Every other error returns silently.
				int.TryParse((string)msg["Error"], out code);
				// 1：踢出公会
				if (code == 1)
				{
					ComUICtrl.CreatePopTip(MLString.UnionDailyReward_BeKicked);

					// Clearing ID and level locally makes CreateUIs hide the claim button and
					// switch to the level-1 preview with the apply button.
					GameDataMng.UserInfo.Union.ID = 0;
					GameDataMng.UserInfo.Union.Level = 0;

					CreateUIs();
				}
				return;
			}

			// The level is read when the response arrives. The popup callback compares it with the
			// level the layout was built for.
			int unionLevel = GameDataMng.UserInfo.Union.Level;
			bagReward reward;
			if (GameDataMng.GameInfo.UnionRewardConfig.TryGetValue(unionLevel, out reward))
				ComUICtrl.CreateComponent<BaoXiang>(transform, new Vector3(0, 0, -37f)).SetData(
					reward, () =>
					{
						if (_unionLevel != unionLevel)
							CreateUIs();
						else
							_getBtn.SetGray();
					});
		});
	}
}
