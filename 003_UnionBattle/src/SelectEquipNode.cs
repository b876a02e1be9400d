/*
 * Draws one equipment row in the sale list, with a price and a select toggle. The row shows the
 * state held by its SelectEquipNodeProxy. A click on an unlocked item flips the proxy's state, and
 * the proxy then updates this view and the page's totals.
 */
using UnityEngine;

internal class SelectEquipNode : EquipNodeBase
{
	private StateButton selectBtn;

	private SpriteText priceText;

	public StateButton SelectBtn
	{
		// The button is created on first access, so any member that touches SelectBtn can be
		// called before or after aAwake.
		get
		{
			if (this.selectBtn == null)
			{
				this.selectBtn = ComUICtrl.CreateStateButton(this.GB_Bg.gameObject, new Vector3(56.61546f, -11.9133f, -1f), "CommonBtnUI/Select", null, string.Empty, FontSize.None, 100, 1f, 1f);
				this.selectBtn.transform.localScale = new Vector3(0.7333438f, 0.7333438f, 1f);
			}
			return this.selectBtn;
		}
	}

	public int GetBtnState
	{
		get
		{
			return this.SelectBtn.getState();
		}
	}

	public override void aAwake()
	{
		base.aAwake();
		this.priceText = ComUICtrl.CreatText(this.GB_Bg.gameObject, new Vector3(50.45435f, -13.5623f, -1f), "SalePrice", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
	}

	public void SelectCallback(int state)
	{
		this.SelectBtn.SetButtonState(state, 0);
	}

	protected override void UpdateCtrl()
	{
		base.UpdateCtrl();
		// The button is reset to the unselected state 1 each time the row's content is refreshed.
		this.SelectBtn.SetButtonState(1, 0);
		this.priceText.Text = string.Format(MLString.YIN_LIANG_N, this.equipInfo.Price);
	}

	public static SelectEquipNode CreateItem(OneEquipInfo equipInfo, SelectEquipNodeProxy cip)
	{
		GameObject gameObject = new GameObject("SelectEquipNodeItem");
		SelectEquipNode itemScript = gameObject.AddComponent<SelectEquipNode>();
		itemScript.Init(equipInfo);
		itemScript.m_Proxy = cip;
		// A locked item only shows a tip. Otherwise the proxy's state is toggled, and its setter
		// updates both this button and the page callback.
		itemScript.SelectBtn.ButtonCallBack = delegate
		{
			if (equipInfo.LockState)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(string.Format(MLString.LockTip, MLString.Sale), 2.5f);
			}
			else
			{
				SelectEquipNodeProxy selectEquipNodeProxy = (SelectEquipNodeProxy)itemScript.m_Proxy;
				selectEquipNodeProxy.BtnState = ((selectEquipNodeProxy.BtnState == 1) ? 2 : 1);
			}
		};
		return itemScript;
	}

	/// <summary>
	/// Points a reused row at another proxy. The proxy's state is applied after Init so that the
	/// row shows that proxy's selection.
	/// </summary>
	public void ApplyCardSetting(SelectEquipNodeProxy cip)
	{
		this.Init(cip.EquipInfo);
		this.SelectCallback(cip.BtnState);
		this.m_Proxy = cip;
	}

	private void OnEnable()
	{
		// When the row comes back into view with its header clicked and the item locked, the
		// button is forced to unselected.
		if (this.m_Equip.HeadClicked && this.equipInfo.LockState)
		{
			this.SelectBtn.SetButtonState(1, 0);
		}
	}
}
