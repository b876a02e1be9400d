/*
 * Runs a union mission over and over on a timer and logs each run in a scrolling list. Start
 * builds the view: energy and completion bars, an auto-sell toggle, an item count, start and
 * return buttons. The start button turns autoStart on. Update then counts down 1.5 seconds and
 * sends one request at a time. It asks for the award when one is available, and otherwise runs the
 * mission while completion is below 100 and energy covers its cost. webRequired blocks further
 * sends until a response handler appends a log row, refreshes the bars and clears it. The award
 * path or a full card box ends the loop.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

internal partial class UnionAutoMissionPage : PageBase
{
	/// <summary>
	/// Found on first use by searching the object hierarchy, then cached in parent.
	/// </summary>
	private UnionMissionPage Parent
	{
		get
		{
			if (this.parent == null)
			{
				this.parent = PageBase.GetParent<UnionMissionPage>(base.gameObject);
			}
			return this.parent;
		}
	}

	private bool AutoStart
	{
		get
		{
			return this.autoStart;
		}
		set
		{
			// This is an assignment, not a comparison: it stores value and branches on it. Turning
			// the loop on resets the countdown, so the first request goes out 1.5 seconds later.
			// Turning it off clears webRequired, so a later start resumes counting instead of
			// staying blocked.
			if (this.autoStart = value)
			{
				this.countdown = 1.5f;
				this.startBtn.Text = MLString.ChuangGuan_SaoDang_TingZhi;
			}
			else
			{
				this.webRequired = false;
				this.startBtn.Text = MLString.ChuangGuan_SaoDang;
			}
		}
	}

	public override void Start()
	{
		base.Start();
		// The dark full-screen background is created before the frame, and the frame becomes the
		// parent for every other control.
		ComUICtrl.CreatBlackBgFullScreen(base.gameObject, Vector3.zero, 0.4f);
		Goblin gb = Goblin.CreateSimple(base.transform, new Vector3(0f, 9.687378f, -1f), "CommonBg/gonggongkuang_2");
		this.createUIs(gb.gameObject);
	}

	private void createUIs(GameObject parent)
	{
		Goblin goblin = Goblin.CreateSimple(parent.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 570f, 240f), "CommonBg/MsgBoxBgTextBg");
		goblin.transform.localPosition = new Vector3(0f, 35.38438f, -1f);
		ComUICtrl.CreatText(parent, new Vector3(0f, 65.8653f, -1f), "Title", MLString.UnionInfo_Affairs_AutoTitle, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		GameObject gameObject = ComUICtrl.CreateObj(goblin.gameObject, Vector3.back, "ListObj", false);
		// Each run appends one row to this list. Row 0 is the start header, so run rows are
		// numbered from 1 by the list's count.
		this.list = base.CreateScrollList(gameObject.gameObject, 23.5541f, -23.5541f, "List", 135f, false, 1.5f);
		this.list.spacingAtEnds = false;
		this.list.snap = true;
		float num = 0f;
		Goblin parent2 = Goblin.CreateSimple(parent.transform, new Vector3(-16.95016f, num, -1f), "RenWu/bar_short");
		ImageProgressBar bar = ComUICtrl.CreatUIProgressBarBtn(parent2.gameObject, Vector3.back, "RenWu/bar_yellow", 1f, ProgressBarType.blue);
		// This is the fraction of energy left. For example, 30 of 60 gives 0.5, and the bar starts
		// and ends at that value.
		float per = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
		this.tiLiBar = parent.AddComponent<ProChanged>();
		this.tiLiBar.Init(bar, per, per, 1f);
		ComUICtrl.CreatText(parent, new Vector3(-59.01825f, num, -1f), "TiLi", MLString.TI_LI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		this.tiLiValue = ComUICtrl.CreatText(parent, new Vector3(7.603365f, num, -1f), "TiLiValue", string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		float num2 = -12f;
		Goblin parent3 = Goblin.CreateSimple(parent.transform, new Vector3(-16.95016f, num2, -1f), "RenWu/bar_short");
		ImageProgressBar bar2 = ComUICtrl.CreatUIProgressBarBtn(parent3.gameObject, Vector3.back, "RenWu/bar_blue", 1f, ProgressBarType.blue);
		// Completion is a percentage, so 45 becomes 0.45 on the bar.
		float per2 = (float)this.idio_mission.Complete / 100f;
		this.perBar = parent.AddComponent<ProChanged>();
		this.perBar.Init(bar2, per2, per2, 1f);
		ComUICtrl.CreatText(parent, new Vector3(-59.01825f, num2, -1f), "Exp", MLString.WAN_CHENG_DU, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		this.perValue = ComUICtrl.CreatText(parent, new Vector3(7.603365f, num2, -1f), "ExpValue", string.Format("{0}%", this.idio_mission.Complete), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		SpriteText spriteText = ComUICtrl.CreatText(parent, new Vector3(56.65649f, 0f, -1f), "AutoText", MLString.ChuangGuan_AutoSale, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		StateButton autoSaleBtn = ComUICtrl.CreateStateButton(spriteText.gameObject, new Vector3(-spriteText.boundary.x - 5f, 0f, 0f), "CommonBtnUI/select_big", null, string.Empty, FontSize.None, 100, 1f, 1f);
		autoSaleBtn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1f);
		// autoSaleState 0 shows button state 1 and autoSaleState 1 shows state 2. The same mapping
		// is applied after each toggle.
		autoSaleBtn.SetButtonState(this.autoSaleState + 1, 0);
		autoSaleBtn.ButtonCallBack = delegate()
		{
			// Any value other than 1 becomes 1. The flag is sent with every run request and
			// decides whether a full card box stops the loop.
			this.autoSaleState = ((this.autoSaleState == 1) ? 0 : 1);
			autoSaleBtn.SetButtonState(this.autoSaleState + 1, 0);
		};
		float num4 = -24f;
		OneItemInfo oneItemInfo = GameDataMng.GameInfo.Item[4];
		int num5 = 0;
		// If the user holds none of the item, TryGetValue leaves num5 at 0.
		GameDataMng.UserInfo.userItem.TryGetValue(oneItemInfo.ID, out num5);
		SpriteText spriteText2 = ComUICtrl.CreatText(parent, new Vector3(-59.01825f, num4, -1f), "JiTui", oneItemInfo.Name + " ", Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		// The count is placed at the label's right edge, so it follows the label whatever its
		// length.
		this.jiTuiValue = ComUICtrl.CreatText(spriteText2.gameObject, new Vector3(spriteText2.boundary.x, 0f, -1f), "JiTuiValue", num5.ToString(), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		Goblin.CreateSimple(parent.transform, new Vector3(0f, -30f, -1f), "CommonBg/Separator");
		float num6 = -56.66231f;
		this.startBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30f, num6, -1f), null, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		this.startBtn.ButtonCallBack = delegate()
		{
			// If the loop is running, pressing the button stops it. Otherwise the checks run in
			// this order: mission can still run, card space when not auto-selling, then enough
			// energy.
			if (this.AutoStart)
			{
				this.AutoStart = false;
			}
			else if (this.idio_mission.CanExecute())
			{
				if (this.autoSaleState == 0 && GameDataMng.UserInfo.cards.Count >= GameDataMng.UserInfo.MaxCardNum)
				{
					ComUICtrl.CreateWuJiangYiMan(this.Parent.gameObject);
				}
				else if (GameDataMng.UserInfo.Energy < this.idio_mission.ActionPoint)
				{
					// After the energy prompt, resetUIs refreshes the bars and counts.
					ComUICtrl.createLackTipPanel(this.Parent.gameObject, DaoJuID.TiLi, new Action(this.resetUIs));
				}
				else
				{
					this.AutoStart = true;
					// The start header is added only into an empty log, so stopping and starting
					// again doesn't repeat it.
					if (this.list.Count == 0)
					{
						this.saoDangStart();
					}
				}
			}
			else
			{
				ComUICtrl.CreatePopTip(MLString.UnionInfo_Affairs_Complete);
			}
		};
		this.fanHuiBtn = ComUICtrl.CreateTexButton(parent, new Vector3(30f, num6, -1f), delegate()
		{
			// The parent's item state is reset before this page destroys itself.
			this.Parent.ResetItemState();
			this.DestroySelf();
		}, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
	}

	private void saoDangStart()
	{
		UIListItemContainer uiListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
		ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-41.65263f, 0f, -1f), "Start", MLString.ChuangGuan_SaoDang_KaiShi, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		ComUICtrl.CreateAsyncTextureSprite(uiListItemContainer.gameObject, new Vector3(-1.365087f, -3.325441f, -1f), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1f);
		this.list.AddItem(uiListItemContainer);
	}

	protected override void Update()
	{
		base.Update();
		// Nothing is sent while the loop is off or while a response is still pending.
		if (!this.autoStart)
		{
			return;
		}
		if (this.webRequired)
		{
			return;
		}
		this.countdown -= Time.deltaTime;
		if (this.countdown < 0f)
		{
			// The flag is set before sending so later frames send nothing until a handler or
			// AutoStart=false clears it.
			this.webRequired = true;
			this.countdown = 1.5f;
			try
			{
				// The award takes priority over another run. Its handler clears webRequired only on
				// failure; on success saoDangState turns auto-run off instead, which ends the loop.
				if (this.idio_mission.CanGetAward())
				{
					WebRequestHelper.UnionGetMissionAward(this.idio_mission.MapID, new Action<JsonData>(this.ececuteMission));
				}
				else if (this.idio_mission.Complete < 100)
				{
					if (GameDataMng.UserInfo.Energy < this.idio_mission.ActionPoint)
					{
						// webRequired stays set while this prompt is open. Its callback refreshes
						// the view and turns the loop off, which also clears the flag.
						ComUICtrl.createLackTipPanel(this.Parent.gameObject, DaoJuID.TiLi, delegate()
						{
							this.resetUIs();
							this.AutoStart = false;
						});
					}
					else
					{
						this.webRequest();
					}
				}
			}
			catch (Exception)
			{
				// Any exception while choosing or sending a request stops the loop, and that also
				// clears webRequired.
				this.AutoStart = false;
			}
		}
	}

	private void saoDangState(string state)
	{
		// The count is taken before the row is added, so it equals the new row's index and the
		// list scrolls to it.
		int count = this.list.Count;
		UIListItemContainer uiListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
		ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-49.84321f, 0f, -1f), "State", state, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		this.list.AddItem(uiListItemContainer);
		this.list.ScrollToItem(count, 0.5f);
		this.startBtn.Text = MLString.ChuangGuan_SaoDang;
		this.AutoStart = false;
	}

	private void resetUIs()
	{
		this.tiLiValue.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
		this.tiLiBar.PerEnd = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
		float perEnd = (float)this.idio_mission.Complete / 100f;
		this.perBar.PerEnd = perEnd;
		this.perValue.Text = string.Format("{0}%", this.idio_mission.Complete);
		int num = 0;
		GameDataMng.UserInfo.userItem.TryGetValue(4, out num);
		// The colour tag marks zero in red and any other amount in green. For example, 3 becomes
		// "[#00ff00]3".
		this.jiTuiValue.Text = ((num == 0) ? "[#ff0000]" : "[#00ff00]") + num;
	}

	/// <summary>
	/// Handles the award reply. On success a turntable spins to the given event and value. When it
	/// stops, a reward box opens. Closing the box removes the turntable, logs the award row, ends
	/// the loop through saoDangState and greys out the start button. On failure it shows a time-out
	/// tip and re-arms the timer.
	/// </summary>
	private void ececuteMission(JsonData msg)
	{
		UnionMissionItem.MsgFormat msgFormat = GameDataMng.JsonToObject<UnionMissionItem.MsgFormat>(msg);
		if ("Succeed" == msgFormat.result)
		{
			TurnTable table = ComUICtrl.CreateComponent<TurnTable>(base.transform, new Vector3(0f, 0f, -100f));
			table.RewardIndex = msgFormat.Event;
			table.RewardValue = msgFormat.Value;
			table.EndAct = delegate()
			{
				string rewardText = bagRewardExt.GetStr(msgFormat.Reward);
				BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(base.transform, new Vector3(0f, 0f, -300f));
				baoXiang.SetData(msgFormat.Reward, delegate()
				{
					UnityEngine.Object.Destroy(table.gameObject);
					// With the header and three run rows already logged, index is 4, which shows
					// as "4th" in English.
					this.index = this.list.Count;
					UIListItemContainer uiListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
					string text = this.index.ToString();
					if (GameConfig.Language == LanguageType.EN)
					{
						text += this.getOrdinalSuffix(this.index);
					}
					ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-49.84321f, 2.5f, -1f), "Count", string.Format(MLString.ChuangGuan_SaoDangCount, text) + MLString.UnionInfo_Affairs_ZhuangPan, Color.green, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
					SpriteText spriteText = ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-49.84321f, -5f, -1f), "Extra", rewardText, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 67f, 0f, true);
					ComUICtrl.CreateAsyncTextureSprite(uiListItemContainer.gameObject, new Vector3(-1.365087f, -5.8f, -1f), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1f);
					this.list.AddItem(uiListItemContainer);
					this.saoDangState(MLString.ChuangGuan_SaoDangWanCheng);
					this.startBtn.SetGray();
				});
			};
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionMission_TimeOut, 2.5f);
			this.webDisabled();
		}
	}

	private void ececuteNormalMission(JsonData msg)
	{
		UnionMissionItem.MsgFormat msgFormat = GameDataMng.JsonToObject<UnionMissionItem.MsgFormat>(msg);
		if ("Succeed" == msgFormat.result)
		{
			// The count before adding is both the run number shown and the new row's scroll index.
			int count = this.list.Count;
			UIListItemContainer uiListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			float x = 0f;
			FontSize fontSize = FontSize.BETWEEN;
			// English and Korean shift the extra-reward text left and use a different font size.
			if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
			{
				x = -23.34315f;
				fontSize = FontSize.None;
			}
			string text = count.ToString();
			if (GameConfig.Language == LanguageType.EN)
			{
				text += this.getOrdinalSuffix(count);
			}
			// A BaoJi value of 2 appends the extra tag to the run line.
			ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-49.84321f, 2.5f, -1f), "Count", string.Format(MLString.ChuangGuan_SaoDangCount, text) + ((msgFormat.BaoJi == 2) ? MLString.UnionInfo_Affairs_BaoJi : string.Empty), Color.green, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
			ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(-49.84321f, -2.5f, -1f), "GongXian", string.Format(MLString.Union_GongXian2, msgFormat.Reward.GongXian), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
			SpriteText spriteText = ComUICtrl.CreatText(uiListItemContainer.gameObject, new Vector3(x, -2.5f, -1f), "Extra", string.Empty, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
			// Gold is shown in preference to a card. For cards, only the first one whose ID exists
			// in CardAllInfo is shown. Unknown IDs throw KeyNotFoundException and are skipped.
			if (msgFormat.Reward.Gold > 0)
			{
				spriteText.Text = string.Format(MLString.YIN_LIANG_N, msgFormat.Reward.Gold);
			}
			else if (msgFormat.Reward.Card != null && msgFormat.Reward.Card.Count != 0)
			{
				foreach (KeyValuePair<int, int> keyValuePair in msgFormat.Reward.Card)
				{
					try
					{
						CardOrgAttr cardOrgAttr = GameDataMng.GameInfo.CardAllInfo[keyValuePair.Key];
						spriteText.Text = string.Format(MLString.WU_JIANG2, cardOrgAttr.Name);
						// The sale amount is appended only when auto-sell is on and the server
						// reports gold from the sale.
						if (this.autoSaleState == 1 && msgFormat.goldSell > 0)
						{
							spriteText.Text += string.Format(MLString.ChuangGuan_SaoDang_YiChuShou, msgFormat.goldSell);
						}
						break;
					}
					catch (KeyNotFoundException)
					{
					}
				}
			}
			ComUICtrl.CreateAsyncTextureSprite(uiListItemContainer.gameObject, new Vector3(-1.365087f, -5.8f, -1f), "CommonBtnUI/BaiXian", null).transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1f);
			this.list.AddItem(uiListItemContainer);
			this.list.ScrollToItem(count, 0.5f);
			// Without auto-sell, a full card box ends the loop after this row is logged.
			if (this.autoSaleState == 0 && GameDataMng.UserInfo.cards.Count >= GameDataMng.UserInfo.MaxCardNum)
			{
				this.saoDangState(MLString.ChuangGuan_SaoDang_Full);
			}
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionMission_TimeOut, 2.5f);
		}
		// Runs on both success and failure, so the next countdown can send again unless
		// saoDangState has already turned the loop off.
		this.webDisabled();
	}

	private void webDisabled()
	{
		this.resetUIs();
		this.webRequired = false;
	}

	private void webRequest()
	{
		WebRequestHelper.UnionExcuteMission(this.idio_mission.MapID, new Action<JsonData>(this.ececuteNormalMission), this.autoSaleState);
	}

	private string getOrdinalSuffix(int num)
	{
		// num2 - num3 equals 10 only when the tens digit is 1. For example, 112 gives 12 - 2 = 10,
		// which is "th", while 21 gives 20 and falls to the switch, which is "st".
		int num2 = num % 100;
		int num3 = num % 10;
		if (num2 - num3 == 10)
		{
			return "th";
		}
		switch (num3)
		{
		case 1:
			return "st";
		case 2:
			return "nd";
		case 3:
			return "rd";
		default:
			return "th";
		}
	}

	private const float delta = 1.5f;

	/// <summary>
	/// This is the number of seconds left before the next request. It is reset to 1.5 after each
	/// send and each start.
	/// </summary>
	private float countdown = 1.5f;

	/// <summary>
	/// Must be assigned before Start runs, because createUIs reads its completion value.
	/// </summary>
	public UnionIdioMission idio_mission;

	private UnionMissionPage parent;

	/// <summary>
	/// Only 0 (off) or 1 (on) are set by this code.
	/// </summary>
	private int autoSaleState;

	private bool autoStart;

	/// <summary>
	/// True from each send until a response handler or a stop clears it.
	/// </summary>
	private bool webRequired;

	private UIScrollList list;

	// 本次扫荡在日志中的序号
	private int index;

	private ProChanged tiLiBar;

	private SpriteText tiLiValue;

	private ProChanged perBar;

	private SpriteText perValue;

	private SpriteText jiTuiValue;

	private TexButton startBtn;

	private TexButton fanHuiBtn;
}
