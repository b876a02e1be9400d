/*
 * Handles chat UI. LiaoTianMain shows a chat button with a count and opens the chat page with data
 * fetched from the server. DaLaBaChatPanel queues chat messages by time and shows them one at a
 * time, each in a DisplayASentence banner that opens, waits and closes itself; the panel destroys
 * itself once the queue is empty. ChatNormalContext is the shape the chat JSON is read into.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class LiaoTianMain : MyPanelBase
{
	private SpriteText liaoTianNumText;
	
	private Goblin icon;
	private string iconPath = "MainPageInfo/liaotian";

	public override void Start()
	{
		base.Start();
		CreatButtonInfo();
	}

	void CreatButtonInfo()
	{
		Goblin.CreateSimple(transform,new Vector3(55.02105f, 49.52697f, -1), iconPath);
		ComUICtrl.CreateBGButton(gameObject, new Rect(32.444f, 54.69434f, 34f, 14f), LiaoTianCallBack);

		liaoTianNumText = ComUICtrl.CreatText(gameObject, new Vector3(60.26054f, 49.95007f, -2), "HornNum", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
	}

	private void LiaoTianCallBack()
	{
		new WebRequest("Chat", "getChatData", msg => PagesRoot.CreatePageAtRoot<LiaoTianPage>().SetData(GameDataMng.JsonToObject<ChatNormalContext>(msg)), string.Empty, "0");
	}

	/// <summary>
	/// Redrawn every frame. ChatFree is shown in green when above 0; otherwise the user's item
	/// count under key 12 is shown in green when above 0, and a red 0 is shown in all other cases.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (GameDataMng.UserInfo.ChatFree > 0)
		{
			liaoTianNumText.Text = MLString.COMMON_GREEN + GameDataMng.UserInfo.ChatFree.ToString();
		}
		else
		{
			int ItemID;
			if (GameDataMng.UserInfo.userItem.TryGetValue(12, out ItemID) == true)
			{
				if (ItemID > 0)
				{
					liaoTianNumText.Text = MLString.COMMON_GREEN + ItemID;
				}
				else
				{
					liaoTianNumText.Text = MLString.COMMON_RED + 0;
				}
			}
			else
			{
				liaoTianNumText.Text = MLString.COMMON_RED + 0;
			}

		}
	}
}

public class DaLaBaChatPanel : MyPanelBase
{
	private Goblin bg;
	List<ChatNormalContext.SingleChatContext> textlist = new List<ChatNormalContext.SingleChatContext>();

	private DisplayASentence book;

	public void SetData(ChatNormalContext chatContext)
	{
		// Further calls append and re-sort, so the queue stays oldest first by Time.
		textlist.AddRange(chatContext.ChatNormal.Values);
		textlist.Sort((x, y) =>
		{
			return Comparer<int>.Default.Compare(x.Time, y.Time);
		});
	}

	protected override void Update()
	{
		base.Update();
		// book turns null again once its banner destroys itself, since destroyed Unity objects
		// compare equal to null; the next message is then shown.
		if (book == null && MainMenuMeths.CanShowGlobalChat && !GuidePage.isGuiding)
		{
			ShowText();
		}
	}

	private void ShowText()
	{
		// An empty queue removes the whole panel.
		if (textlist.Count == 0)
		{
			UnityEngine.GameObject.Destroy(gameObject);
			return;
		}

		ChatNormalContext.SingleChatContext chatInfo = textlist[0];
		string text = MLString.COMMON_BlUE + chatInfo.NickName + " " + MLString.COMMON_RED + MLString.HOU + MLString.quanJiao_maoHao + MLString.COMMON_WHITE + chatInfo.Content;

		book = ComUICtrl.CreateComponent<DisplayASentence>(transform, new Vector3(0, 81.11473f, -10));
		book.SetData(0.3f, text);
		textlist.Remove(textlist[0]);
	}
}

class DisplayASentence : MonoBehaviour
{
	Goblin left;
	Goblin middle;
	Goblin right;
	SpriteText showText;

	float delayTime = 3;		//延迟时间
	float oneWayTime = 4;		//单程时间

	/// <summary>
	/// Start reads delayTime, so this must run before Start for the delay to apply.
	/// </summary>
	public void SetData(float delayTime, string content)
	{
		this.delayTime = delayTime;
		showText.Text = content;
	}

	void Awake()
	{
		showText = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -7), "Content", string.Empty, Color.white,
																FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

		left = Goblin.CreateSimple(transform, new Vector3(-3, 0, -10), "LiaoTian/left");
		middle = Goblin.CreateSimple(transform, new Vector3(0, 0, -5), "LiaoTian/middle");
		right = Goblin.CreateSimple(transform, new Vector3(3, 0, -10), "LiaoTian/right");
	}

	/// <summary>
	/// With delayTime 0.3, the ends slide open to x ±53 from 0.6 s to 1.1 s and slide back to ±3
	/// from 6.6 s to 7.1 s, and the object is destroyed at 8.3 s.
	/// </summary>
	void Start()
	{
		iTween.MoveTo(left.gameObject, iTween.Hash("x", -53, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 0.3f));
		iTween.MoveTo(right.gameObject, iTween.Hash("x", 53, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 0.3f));

		iTween.MoveTo(right.gameObject, iTween.Hash("x", 3, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 0.3f + 2 + oneWayTime));
		iTween.MoveTo(left.gameObject, iTween.Hash("x", -3, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 0.3f + 2 + oneWayTime));

		Invoke("DestroySelf", delayTime + 4f + oneWayTime);
	}

	void Update()
	{
		float offset = 0;

		// middle is stretched to span from left to right, with local x scaled by UI_RATE * 10. The
		// text is clipped to the same span, so it shows only where the ends have opened.
		middle.SetCellSizeRect(new Rect((left.transform.localPosition.x + offset) / (PageBase.UI_RATE * 10f), -60.5f,
									  (right.transform.localPosition.x - left.transform.localPosition.x - offset * 2) / (PageBase.UI_RATE * 10f), 121)
																						, 0);

		showText.ClippingRect = new Rect3D(new Vector3(left.transform.localPosition.x + offset, 100),
											new Vector3(right.transform.localPosition.x - offset, 100),
											new Vector3(left.transform.localPosition.x + offset, -100));
	}

	void DestroySelf()
	{
		GameObject.Destroy(gameObject);
	}
}

public class ChatNormalContext
{
	//世界总聊天
	public Dictionary<int, SingleChatContext> ChatNormal;

	//单条聊天信息
	public class SingleChatContext
	{
		/// <summary>
		/// 小号玩家昵称
		/// </summary>
		public string NickName;
		/// <summary>
		/// Vip等级
		/// </summary>
		public int Vip;
		public string Content;
		public int Time;
		public int UserID;
		/// <summary>
		/// 0 为世界大喇叭；1 为军团喇叭
		/// </summary>
		public int Type;
		/// <summary>
		/// 1 世界聊天，2军团聊天
		/// </summary>
		public int ChatType;

		/// <summary>
		/// 联盟排名
		/// </summary>
		public int UnionChatRank;
	}
}
