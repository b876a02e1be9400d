/*
 * Adds seven grade stars to CardBase. SetOrgInfo creates them after the base card, and UpdateCtrl
 * lights the first Grade of them and clears the rest, e.g. Grade 4 lights stars 0 to 3. Lit stars
 * take the Color property: (100/255, 0, 0, 0) under WantBlack, white otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardWithStar : CardBase
{
	protected bool wantStar;

	protected Goblin[] stars = new Goblin[7];

	protected virtual Vector3 StarPos
	{
		get { return new Vector3(-10.69927f, -10.55399f, -1); }
	}

	protected Color Color
	{
		get { return WantBlack ? new Color(100f / 255f, 0, 0, 0) : Color.white; }
	}

	public void Init(OneCardInfo cardInfo, bool wantStar, bool wantBlack)
	{
		// Stored before the two-argument Init, so the flag is already current for any redraw that
		// follows.
		this.wantStar = wantStar;
		Init(cardInfo, wantBlack);
	}

	public void Init(int orgID, bool wantStar, bool wantBlack)
	{
		try
		{
			Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[orgID]), wantStar, wantBlack);
		}
		catch (System.Collections.Generic.KeyNotFoundException)
		{
			Init(null, wantStar, wantBlack);
		}
	}

	protected override void SetOrgInfo()
	{
		base.SetOrgInfo();
		for (int i = 0; i < stars.Length; i++)
		{
			stars[i] = Goblin.CreateSimple(transform, StarPos + new Vector3(i * 2.939672f, 0), "comm/Star");
		}
	}

	protected override void UpdateCtrl()
	{
		base.UpdateCtrl();
		for(int i = 0; i < stars.Length; i++)
		{
			if(wantStar && CardInfo != null && i < CardInfo.Grade)
				stars[i].SetCellColor(Color);
			else
				stars[i].SetCellColor(Color.clear);
		}
	}
}
