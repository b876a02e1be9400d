/*
 * Builds a word-collecting activity page with two panels under one root: a grid of face-down
 * cards, and a scrolling list of exchange entries placed to its right. Start builds the card grid,
 * then the reward list, then a currency readout and a button that slides the root sideways with
 * iTween to show one panel or the other. Clicking an unturned card asks to confirm the cost and
 * sends a TurnCard request. On success the page builds the card's face and spins the card, and
 * complete runs when the spin ends. complete rebuilds _result from the user's word set, and Match
 * hands _result to every list item when the reward panel finishes sliding in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

internal class WordsSetActivity : PageBase
{
	public const string Path = "JiangLi/jizihuodong/";

	private UIScrollList _list;

	private GameObject _rewardObj;

	public SpriteText Timer;

	private Activity.NoticeInfo _noticeInfo;

	private SpriteText _curYuanBao;

	private GameObject _root;

	private ImageButton _duiHuanBtn;

	/// <summary>
	/// 0 while the card panel is shown, 1 after the root has slid left to show the reward list.
	/// </summary>
	private int _panelState;

	/// <summary>
	/// Card returned by the last successful turn; complete opens a reward box for it when it
	/// carries a Reward, and that box's callback clears it.
	/// </summary>
	private WordsSet_Card _selectedCard;

	/// <summary>
	/// Face object built for the most recently turned card; complete moves it to z 10 and then
	/// drops the reference.
	/// </summary>
	private GameObject _ballObj;

	/// <summary>
	/// Word IDs collected from turned cards, rebuilt by complete and passed to Match.
	/// </summary>
	private readonly List<int> _result = new List<int>();

	private void CreateRewardUI(GameObject parent)
	{
		// The x offset of 133.78 equals the distance the root moves left in DuiHuanBtnCallback, so
		// after the slide this panel lands at x 0.
		_rewardObj = ComUICtrl.CreateObj(parent, new Vector3(133.7847f, 0f), "RewardObj");
		Goblin tipBg = Goblin.CreateSimple(_rewardObj.transform, gbd_ZhuangBei.bg_Node, new Rect(-320f, -96f, 640f, 100f), "TipBg", GBE_Anchor.MiddleCenter);
		tipBg.transform.localPosition = new Vector3(0f, 55.2133f, -200f);
		ComUICtrl.CreatText(tipBg.gameObject, new Vector3(0f, 0f, 0f), "Tips", MLString.JiangLi_WZSJ_Tip, Color.white, FontSize.SML);
		float mTopY = 44.83917f;
		float mBottomY = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
		_list = CreateScrollList(_rewardObj, mTopY, mBottomY, "List", 135f, true, 2f);
		_list.snap = true;
		_list.spacingAtEnds = false;
		ComUICtrl.DigSizeHole(_rewardObj, BG_Name, new Vector3(0f, 0f, -190f), new Rect(0f, 0f, 640f, 960f), new Vector2(-100f, mTopY), new Vector2(100f, mBottomY), true);
		CreateItems();
	}

	private void RewardPartEnabled()
	{
		// Runs as the iTween oncomplete once the root reaches the reward position, so the items
		// re-match against the current _result each time the panel is shown.
		Match(_result);
	}

	private void RewardPartDisabled()
	{
	}

	private void CreateItems()
	{
		// Adds one list item per WordsConfig entry, in dictionary enumeration order; each item
		// keeps a reference back to this page.
		foreach (KeyValuePair<int, WordsMatch> item in GameDataMng.UserInfo.Activity.Config.WordsConfig)
		{
			WordsExchangeItem component = ComUICtrl.CreateComponent<WordsExchangeItem>(null, Vector3.zero);
			component.Key = item.Key;
			component.WordsMatch = item.Value;
			component.Parent = this;
			_list.AddItem(component);
		}
	}

	private void Match(List<int> result)
	{
		for (int i = 0; i < _list.Count; i++)
		{
			// The as-cast yields null for items of any other type, and those items are skipped.
			WordsExchangeItem wordsExchangeItem = _list.GetItem(i) as WordsExchangeItem;
			if (wordsExchangeItem != null)
			{
				wordsExchangeItem.MatchItem(result);
			}
		}
	}

	public static int CheckClickNum()
	{
		// Returns -1 when the words config is missing or activity 71 is closed, and 0 otherwise.
		if (GameDataMng.UserInfo.Activity.Config.WordsConfig == null || !UserInfoUtils.IsActivityOpen(71))
		{
			return -1;
		}
		return 0;
	}

	public override void Start()
	{
		base.Start();
		// Both panels are parented under _root, so a single MoveTo slides them together.
		_root = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "Root");
		CreateSetUIs(_root.gameObject);
		CreateRewardUI(_root.gameObject);
		_noticeInfo = UserInfoUtils.GetNoticeInfo(71);
		float rewardZ = -201f;
		Goblin.CreateSimple(base.transform, new Vector3(-53.56156f, 72.07791f, rewardZ), "DaoJu/YuanBao", default(Rect?), GBE_Anchor.MiddleRight).transform.localScale = new Vector3(0.3789063f, 0.3789063f, 1f);
		_curYuanBao = ComUICtrl.CreatText(base.gameObject, new Vector3(-52.92849f, 71.47375f, rewardZ), "CurYuanBao", GameDataMng.UserInfo.YuanBao.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.UpLeft, SpriteText.Alignment_Type.Left);
		_duiHuanBtn = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(53.0799f, 71.60995f, rewardZ), "JiangLi/jizihuodong/jiangptuidhuan", DuiHuanBtnCallback);
	}

	private void DuiHuanBtnCallback()
	{
		// The brief input block, plus destroying any running tween on _root, keeps rapid presses
		// from stacking moves; the new tween starts from wherever the old one stopped.
		MainMenuMeths.Inst.CreateTempDisableInputBtn(0.1f);
		UnityEngine.Object.Destroy(_root.GetComponent<iTween>());
		if (_panelState == 0)
		{
			_duiHuanBtn.SetTextureDynamic("JiangLi/jizihuodong/jixufanpai");
			iTween.MoveTo(_root, iTween.Hash("position", new Vector3(-133.7847f, 0f), "time", 0.5f, "oncomplete", "RewardPartEnabled", "oncompletetarget", base.gameObject));
		}
		else
		{
			_duiHuanBtn.SetTextureDynamic("JiangLi/jizihuodong/jiangptuidhuan");
			iTween.MoveTo(_root, iTween.Hash("position", Vector3.zero, "time", 0.5f, "oncomplete", "RewardPartDisabled", "oncompletetarget", base.gameObject));
		}
		_panelState = ((_panelState == 0) ? 1 : 0);
	}

	protected override void Update()
	{
		base.Update();
		if (Timer != null && _noticeInfo != null)
		{
			int currentTime = GameDataMng.UserInfo.CurrentTime;
			// Remaining seconds are clamped at 0, so with ETime 1000 and current time 1200 the
			// countdown shows zero instead of a negative value.
			Timer.Text = MLString.COMMON_RED + string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo_C_NoDay(Mathf.Max(_noticeInfo.ETime - currentTime, 0)));
		}
	}

	private void CreateSetUIs(GameObject parent)
	{
		Goblin bg = Goblin.Create(parent.transform, "bg", new Vector3(0f, -1.368011f, -1f), gbd_JiangLi.jizi);
		GameObject cardPartObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(0f, 24.39744f, -20f), "CardPartObj");
		float cardStartX = -45f;
		float cardStartY = 20.6f;
		foreach (KeyValuePair<int, WordsSet_Card> item in GameDataMng.UserInfo.WordsSet)
		{
			// Cards sit in a four-column grid, 30 units apart across and 30.2 down; key 5 gives
			// column 1 and row 1, which places it at (-15, -9.6).
			GameObject cardObj = ComUICtrl.CreateObj(cardPartObj, new Vector3(cardStartX + (float)(item.Key % 4 * 30), cardStartY - (float)(item.Key / 4) * 30.2f), "Card");
			WordsSet_Card wordSetCard = item.Value;
			// Copies the key so the confirm delegate can send it as the Position of the request.
			int temp = item.Key;
			// Builds a card's face. A positive word ID gives the word image plus electricity
			// particles, and that image is returned. Otherwise the reward icon is built with an
			// "x" count label, and null is returned.
			Func<WordsSet_Card, GameObject> createResultAct = delegate(WordsSet_Card card)
			{
				if (card.Word != null && card.Word.ID > 0)
				{
					Goblin goblin = Goblin.CreateSimple(cardObj.transform, new Vector3(0f, 0f, 0.1f), "JiangLi/jizihuodong/front_" + card.Word.ID, default(Rect?), GBE_Anchor.MiddleCenter);
					// Faces start turned 180 degrees about y, so they face front after the card
					// object itself is rotated 180 degrees.
					goblin.transform.Rotate(0f, 180f, 0f);
					goblin.transform.localScale = new Vector3(0.8810549f, 0.8810549f, 1f);
					GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Particles/Electricity")) as GameObject;
					if (gameObject != null)
					{
						gameObject.transform.parent = cardObj.transform;
						gameObject.transform.localPosition = new Vector3(0f, 0f, 5f);
						ParticleEmitter component = gameObject.GetComponent<ParticleEmitter>();
						component.rndVelocity = new Vector3(10f, 10f, 10f);
						component.minSize = 1f;
						component.maxSize = 5f;
						component.useWorldSpace = false;
					}
					return goblin.gameObject;
				}
				if (card.Reward != null)
				{
					int count = 0;
					GameObject gameObject2 = showReward(cardObj, card.Reward, new Vector3(0f, 0.5335255f, 0.1f), ref count);
					gameObject2.transform.Rotate(0f, 180f, 0f);
					gameObject2.transform.localScale = new Vector3(1.29108f, 1.29108f, 1f);
					ComUICtrl.CreateNumSprite(gameObject2, new Vector3(9.710551f, -8.323333f, -0.2f), "ImageNum/SignInNum", 14, NumberSprite.Align.Right).SetNumber("x" + count);
				}
				else
				{
					MyDebug.LogError("Will not build a validate card, the index is " + item.Key);
				}
				return null;
			};
			Goblin.CreateSimple(cardObj.transform, new Vector3(0f, 0f, 0f), "JiangLi/jizihuodong/frame_face", default(Rect?), GBE_Anchor.MiddleCenter);
			// The back frame sits slightly in front of the face frame and takes the clicks; it
			// only acts while the card's Turn is 0.
			ComUICtrl.CreateImageButton(cardObj, new Vector3(0f, 0f, -0.1f), "JiangLi/jizihuodong/frame_back", delegate
			{
				if (wordSetCard.Turn == 0)
				{
					MainMenuMeths.Inst.CreateTempDisableInputBtn(0.3f);
					int wordsCost = GameDataMng.UserInfo.Activity.Config.WordsCost;
					// A cost of 0 or less shows the free text instead of the priced confirmation.
					string text = ((wordsCost <= 0) ? MLString.JiangLi_WZSJ_Free : string.Format(MLString.JiangLi_WZSJ_Confirm, wordsCost));
					if (GameDataMng.UserInfo.YuanBao < GameDataMng.UserInfo.Activity.Config.WordsCost)
					{
						// When YuanBao is short, the confirm button leads to the recharge screen
						// and no request is sent.
						ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.JiangLi_WZSJ_Lack, wordsCost), MLString.QUE_DING, MainMenuMeths.Inst.SetChongZhi, MLString.QU_XIAO, null, -501f, false);
					}
					else
					{
						ComUICtrl.CreateDialog(base.gameObject, text, MLString.QUE_DING, delegate
						{
							new WebRequest("WordCollect", "TurnCard", CallbackSelected, "Position", temp.ToString());
						}, MLString.QU_XIAO, null, -501f, false);
					}
				}
				else
				{
					ComUICtrl.CreatePopTip(MLString.JiangLi_WZSJ_Opened);
				}
			});
			// Handles the TurnCard reply for this card. On Succeed it parses the returned card,
			// builds its face, and refreshes the readout from UserInfo. It then spins the card 180
			// degrees over 0.5 seconds, and complete is called when the spin ends.
			void CallbackSelected(JsonData msg)
			{
				string text2 = (string)msg["result"];
				if (text2.Equals("Succeed"))
				{
					WordsSet_Card card2 = GameDataMng.JsonToObject<WordsSet_Card>(msg["data"]);
					_ballObj = createResultAct(card2);
					_selectedCard = card2;
					_curYuanBao.Text = GameDataMng.UserInfo.YuanBao.ToString();
					iTween.RotateAdd(cardObj, iTween.Hash("y", 180, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "complete", "oncompletetarget", base.gameObject));
				}
				else
				{
					MyDebug.LogError("Operate failed!");
				}
			}
			// Cards that are already turned are built face-up at load, with the face at z 10 and
			// the card rotated at once, without animation.
			if (wordSetCard.Turn != 0)
			{
				_ballObj = createResultAct(wordSetCard);
				if (_ballObj != null)
				{
					_ballObj.transform.localPosition = new Vector3(0f, 0f, 10f);
				}
				cardObj.transform.Rotate(0f, 180f, 0f);
			}
		}
		// Runs once after the grid is built to fill _result; _selectedCard is still null here, so
		// no reward box opens.
		complete();
	}

	/// <summary>
	/// Returns an icon for the first entry that resolves, checking Card, then Equip, then Item,
	/// then YuanBao, and sets count to that entry's amount. Keys missing from the game tables are
	/// skipped through KeyNotFoundException. If nothing resolves, count is left unchanged and an
	/// unparented empty GameObject is returned.
	/// </summary>
	private GameObject showReward(GameObject parent, bagReward reward, Vector3 pos, ref int count)
	{
		if (reward.Card != null && reward.Card.Count != 0)
		{
			foreach (KeyValuePair<int, int> item in reward.Card)
			{
				try
				{
					CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[item.Key];
					count = item.Value;
					return ComUICtrl.CreateWuJiang(parent, card, pos);
				}
				catch (KeyNotFoundException)
				{
				}
			}
		}
		if (reward.Equip != null && reward.Equip.Count != 0)
		{
			foreach (KeyValuePair<int, int> item2 in reward.Equip)
			{
				try
				{
					EquipOrgAttr equip = GameDataMng.GameInfo.Equip[item2.Key];
					count = item2.Value;
					return ComUICtrl.CreateEquip(parent, equip, pos);
				}
				catch (KeyNotFoundException)
				{
				}
			}
		}
		if (reward.Item != null && reward.Item.Count != 0)
		{
			foreach (KeyValuePair<int, int> item3 in reward.Item)
			{
				try
				{
					OneItemInfo item4 = GameDataMng.GameInfo.Item[item3.Key];
					count = item3.Value;
					return ComUICtrl.CreateItem(parent, item4, pos);
				}
				catch (KeyNotFoundException)
				{
				}
			}
		}
		if (reward.YuanBao > 0)
		{
			count = reward.YuanBao;
			return ComUICtrl.CreateYuanBao(parent, pos);
		}
		return new GameObject();
	}

	private void complete()
	{
		_result.Clear();
		foreach (KeyValuePair<int, WordsSet_Card> item in GameDataMng.UserInfo.WordsSet)
		{
			WordsSet_Card value = item.Value;
			// Only cards with Turn 1, a non-zero word State and a positive word ID count toward
			// _result.
			if (value.Turn == 1 && value.Word.State != 0 && value.Word.ID > 0)
			{
				_result.Add(value.Word.ID);
			}
		}
		if (_ballObj != null)
		{
			// Gives the newest face the same z of 10 that faces of already-turned cards get at
			// load.
			_ballObj.transform.localPosition = new Vector3(0f, 0f, 10f);
			_ballObj = null;
		}
		if (_selectedCard != null && _selectedCard.Reward != null)
		{
			// The reward box is only created for a card that carries a reward; a word card opens
			// no box.
			MyPanelBase pageBase = MyPanelBase.CreatePanel<BaoXiang>(base.transform, new Vector3(0f, 0f, -40f));
			((BaoXiang)pageBase).SetData(_selectedCard.Reward, delegate
			{
				_selectedCard = null;
			});
		}
	}

	/// <summary>
	/// Public refresh: updates the YuanBao readout, rebuilds _result, and re-matches the list at
	/// once, without waiting for a slide.
	/// </summary>
	public void Complete()
	{
		_curYuanBao.Text = GameDataMng.UserInfo.YuanBao.ToString();
		complete();
		Match(_result);
	}
}
