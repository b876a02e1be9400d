/*
 * Shows one material's requirement as two text lines, the amount needed and the amount the player
 * owns. Set ID first, because that setter loads the item definition that SetItem reads for the
 * name. Start2 must have built the two texts before SetItem is called.
 */
using UnityEngine;

internal class JianDingShiItem : UIListItemContainer
{
	private DaoJuID id;

	private OneItemInfo itemInfo;

	private SpriteText conJianDingShi;

	private SpriteText curJianDingShi;

	public DaoJuID ID
	{
		set
		{
			// Stores the id and looks up its definition in the same step; if the id is absent,
			// itemInfo is left at its default value.
			GameDataMng.GameInfo.Item.TryGetValue((int)(this.id = value), out this.itemInfo);
		}
	}

	public OneItemInfo ItemInfo
	{
		get
		{
			return this.itemInfo;
		}
	}

	public override void Start2()
	{
		base.Start2();
		// For English the two texts are shifted apart vertically, the needed line up 2.5 and the
		// owned line down 2.5.
		float num = 0f;
		if (GameConfig.Language == LanguageType.EN)
		{
			num = 2.5f;
		}
		Goblin goblin = Goblin.CreateSimple(base.transform, gbd_CommonBg.singleColor, new Rect(0f, 0f, 640f, 10f), "Frame", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
		goblin.transform.localPosition = Vector3.zero;
		goblin.SetCellColor(Color.clear, 0, 0);
		this.conJianDingShi = ComUICtrl.CreatText(base.gameObject, new Vector3(-42.5f, num), "ConText", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		this.curJianDingShi = ComUICtrl.CreatText(base.gameObject, new Vector3(42.5f, -num), "CurText", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
	}

	public int SetItem(int needNum)
	{
		string text = string.Empty;
		// A need of zero is shown in white, and any other need in orange.
		if (needNum == 0)
		{
			text = "[#ffffff]";
		}
		else
		{
			text = "[#fe9601]";
		}
		this.conJianDingShi.Text = string.Format(MLString.XIAO_HAO_N, this.itemInfo.Name, text + needNum);
		int num;
		// An item the user does not own leaves num at 0, so zero is shown and returned.
		GameDataMng.UserInfo.userItem.TryGetValue((int)this.id, out num);
		// Orange only when something is needed and enough is owned. For example, need 3 and own 5
		// gives orange, while need 0 or own 2 gives red.
		if (needNum > 0 && num >= needNum)
		{
			text = "[#fe9601]";
		}
		else
		{
			text = MLString.COMMON_RED;
		}
		this.curJianDingShi.Text = string.Format(MLString.DANG_QIAN_N, this.itemInfo.Name, text + num);
		return num;
	}
}
