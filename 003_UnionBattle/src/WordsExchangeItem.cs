/*
 * Shows one word-collection exchange entry in a list: its icon, description, reward and a claim
 * button. The WordsMatch setter and Parent must be assigned before Start2, because Start2 reads
 * the match's level, description and reward, and the claim response uses Parent. MatchItem is the
 * refresh entry point. It decides whether any condition set is satisfied by a list of word values
 * and enables or grays the button. It also lights the word images that HandelText registered in
 * _textDic for words the user holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

class WordsExchangeItem : UIListItemContainer
{
	public int Key;
	WordsMatch _wordsMatch;
	Dictionary<int, Dictionary<int, int>> _condition;

	TexButton _lingJiangBtn;
	Dictionary<int, Goblin> _textDic = new Dictionary<int, Goblin>();
	Goblin _btnBg;
	Goblin _alreadyGetFag;
	public WordsSetActivity Parent;

	#region MyRegion

	public WordsMatch WordsMatch
	{
		set
		{
			_wordsMatch = value;
			// Assigning null throws, because Condition is read from the value.
			_condition = value.Condition;
		}
	}

	public override void Start2()
	{
		base.Start2();

		string jiangliBgPath = "JiangLi/jizihuodong/";
		Goblin jiangliBg = Goblin.Create(transform, "BG", Vector3.zero, gbd_comm.JiangliKuang2);
		Goblin iconBg = Goblin.CreateSimple(jiangliBg.transform, new Vector3(-51.5661f, 10.86724f, -1f),
											jiangliBgPath + "jiang_" + _wordsMatch.Level, null, GBE_Anchor.MiddleCenter);
		Goblin.CreateSimple(iconBg.transform, new Vector3(-2.231712f, 0.3417482f, -1f),
							jiangliBgPath + "ico_" + _wordsMatch.Level, null, GBE_Anchor.MiddleCenter);

		//描述
		ComUICtrl.CreatText(jiangliBg.gameObject, new Vector3(-35.27616f, 11.2118f, -1f),
							"Descr", _wordsMatch.Descr, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left,
							SpriteText.Alignment_Type.Left, 100f, 0, true);

		// The claim button starts disabled. Only a later MatchItem call with a satisfied condition
		// enables it.
		showReward(jiangliBg.gameObject, _wordsMatch.Reward);
		//领奖按钮
		//条件:1.有字牌并匹配中,2.还为未领取
		_lingJiangBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(49.19496f, -3.59433f, -2f), delegate()
				{
					// Sends Key as the only parameter. The response opens the reward popup under
					// Parent, and Parent.Complete runs when the popup finishes.
					new WebRequest("WordCollect", "WordsExChange", new Action<JsonData>(delegate(JsonData msg)
			        {
                        MyPanelBase.CreatePanel<BaoXiang>(Parent.transform, new Vector3(0f, 0f, -250f)).SetData(_wordsMatch.Reward, Parent.Complete);						
			        }), "Key", Key.ToString());
				}, string.Empty, "JiangLi/ling", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		_lingJiangBtn.transform.localScale = new Vector3(0.6396947f, 0.6396947f, 1f);//0.64
		_btnBg = Goblin.CreateSimple(_lingJiangBtn.transform, new Vector3(0f, 0f, 1f),
									 "JiangLi/ling_bg", null, GBE_Anchor.MiddleCenter);
		BtnActive(false);
	}

	/// <summary>
	/// Lays the images for config's values out left to right and wraps them in a bracketed string
	/// padded with spaces. It returns the resulting width divided by 1.2. With add set, each image
	/// is registered in _textDic by its value, and a repeated value throws on Dictionary.Add.
	/// </summary>
	float HandelText(GameObject parent, Vector3 pos, Dictionary<int, int> config, float distance = 0, bool add = true)
	{
		GameObject textBg = ComUICtrl.CreateObj(parent, pos, "Root", false);
		SpriteText spriteText = ComUICtrl.CreatText(textBg, Vector3.zero, "part", " ", Color.white, FontSize.SML,
													SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
													100f, 0, true);

		float totalW = 0f;
		GameObject imgObj = ComUICtrl.CreateObj(textBg.gameObject, new Vector3(0f, -0.3482475f, 0.1f), "ImgObj", false);
		//图片
		foreach (var item in config)
		{
			Goblin img = Goblin.CreateSimple(imgObj.transform, new Vector3(totalW, 0f), "JiangLi/jizihuodong/small_" + item.Value,
											 null, GBE_Anchor.MiddleLeft);
			img.SetGray();
			if (add)
			{
				_textDic.Add(item.Value, img);
			}
			// Each image advances the cursor by its source width in local units, minus distance,
			// so a positive distance overlaps neighbouring images.
			totalW += img.GetCellSrcRect(0).width / UIManager.ScreenPos2LocalPos - distance;
		}
		// 字符
		int textW = (int)(totalW / spriteText.boundary.x) + 1;
		imgObj.transform.localPosition -= new Vector3(textW * spriteText.boundary.x / 2, 0);
		string str = string.Empty;
		for (int i = 0; i < textW; i++)
		{
			str += " ";
		}
		spriteText.Text = string.Format(MLString.JiangLi_WZSJ_Bracket, str);
		textBg.transform.localPosition += new Vector3(spriteText.boundary.x / 2 / 1.2f, 0);
		return spriteText.boundary.x / 1.2f;
	}

	#region Btn操作
	/// <summary>
	/// 变灰或变亮
	/// | 领奖按钮 | 状态 |
	/// | ---- | ---- |
	/// | 亮色 | 条件齐全并且可以领奖 |
	/// | 灰 | 条件不齐全 |
	/// | 红字 | 已领取 |
	/// </summary>
	/// <param name="isActive"></param>
	void BtnActive(bool isActive)
	{
		if (isActive)
		{
			_btnBg.SetCommon();
		}
		else
		{
			//--更改状态
			_btnBg.SetGray();
		}
		_lingJiangBtn.controlIsEnabled = isActive;
		// State 0 gets the claimed overlay regardless of isActive. The null check adds it only
		// once, and nothing here removes it.
		if (_wordsMatch.State == 0 && _alreadyGetFag == null)
		{
			_alreadyGetFag = Goblin.CreateSimple(_lingJiangBtn.transform, new Vector3(0f, 0f, -2f), "JiangLi/over_txt", null, GBE_Anchor.MiddleCenter);
			_alreadyGetFag.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		}

	}

	#endregion

	void showReward(GameObject parent, bagReward reward)
	{
        bagRewardExt.GetFullImg(reward, parent, new Vector3(-50.80224f, -4.42112f), 30f, 1).transform.localScale
			= new Vector3(0.8375736f, 0.8375736f, 1f);
	}
	#endregion

	/* 匹配, 没有不能匹配到*/
	public bool MatchItem(List<int> result)
	{
		// The button state comes from the condition check alone. The image highlighting below
		// depends only on the user's word set.
		bool match = matchItem(result);
		BtnActive(match);
		//灰
		foreach (var item in _textDic)
		{
			item.Value.SetGray();
		}
		//亮
		foreach (var item in GameDataMng.UserInfo.WordsSet)
		{
			WordsSet_Word word = item.Value.Word;
			if (word != null && word.State != 0)
			{
				if (_textDic.ContainsKey(word.ID))
				{
					_textDic[word.ID].SetCommon();
				}
			}
		}
		return match;
	}

	bool matchItem(List<int> result)
	{
		bool match = false;//有匹配并设置了单词
		foreach (var kv in _condition)
		{
			bool mah = true;
			// A condition set passes only when every one of its word values is in result; the keys
			// are ignored. An empty set passes, and an empty _condition yields false.
			foreach (var word in kv.Value)
			{
				if (!result.Contains(word.Value))
				{
					mah = false;
					break;
				}
			}
			// Condition sets are combined with OR. For example, sets {5, 7} and {9} with result
			// [5, 9] fail the first set and pass the second, giving true.
			match |= mah;
		}
		return match && _wordsMatch.State != 0;//未领取
	}
}
