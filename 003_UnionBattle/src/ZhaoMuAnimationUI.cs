/*
 * Plays the recruitment animation, then shows the recruited cards. Start uses the highest Grade
 * among the recruited cards, looked up in UserInfo.cards, to create the animation. Update polls
 * until the animation stops, destroys it and calls PopCard, which adds any HuFu entries and every
 * card to a GainCardPage created on first use and sets that page's return action.
 */
using LitJson;
using UnityEngine;

public class ZhaoMuAnimationUI : PageBase
{
	public ZhaoMuItem.RecuritRet recuritInfo;
	public int houseType;
	private zhaomuanim m_ZhaomuAnim;
	private GainCardPage gainCardPage;

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	public override void Start()
	{
		base.Start();
		// Grade starts at 0, so an empty card set still creates an animation with grade 0.
		int grade = 0;

		foreach(int cardId in recuritInfo.Card.Values)
        {
			var info = GameDataMng.UserInfo.cards[cardId];
			if(info.Grade > grade)
            {
				grade = info.Grade;
            }
        }
		
		m_ZhaomuAnim = zhaomuanim.Create(transform, houseType, grade);
	}

	protected override void Update()
	{
		base.Update();
		if (m_ZhaomuAnim != null && !m_ZhaomuAnim.IsAnimPlaying)
		{
			Destroy(m_ZhaomuAnim.gameObject);
			// Clearing the field makes PopCard run only once.
			m_ZhaomuAnim = null;
			PopCard();
		}
	}

	private GainCardPage GaincCardPage
	{
		get
		{
			if (gainCardPage == null)
			{
				gainCardPage = CreatePage<GainCardPage>(true);
                // The normal delay flag is cleared only when the page is first created.
                GainWuJiangPage.s_IsNormalDelay = false;
			}

			return gainCardPage;
		}
	}

	void PopCard()
	{
        if (recuritInfo.HuFu != null && recuritInfo.HuFu.Count > 0)
        {
            GaincCardPage.AddHuFuDic(recuritInfo.HuFu);
        }
	
		foreach(var kv in recuritInfo.Card)
        {
			GaincCardPage.AddOneCard(kv.Value);
        }

		GaincCardPage.ReturnAct = MainMenuMeths.Inst.SetBtnMainBazaar;
	}
}
