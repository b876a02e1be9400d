/*
 * List page of cards where each row has a choose button. The title is TitleText when it is set,
 * otherwise a default string.
 */
using System;

public class ChooseWuJiangPage : WuJiangListPageBase<WuJiangChooseNodeProxy>
{
	protected Action<OneCardInfo> BtnCallback;

	private SpriteText titleText;

	public string TitleText;

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	protected override string Title
	{
		get
		{
			if (TitleText != null)
			{
				return TitleText;
			}
			return MLString.XUAN_ZE_JUE_XING_WU_JIANG;
		}
	}

	/// <summary>
	/// CreateOneNodes passes BtnCallback into every proxy it creates, so this must be set before
	/// CreateList runs.
	/// </summary>
	public void Init(Action<OneCardInfo> btnCallback)
	{
		BtnCallback = btnCallback;
	}

	public override void Start()
	{
		base.Start();
		CreateList();
	}

	protected override UIEffectList CreateScrollList()
	{
		return CreateScrollEffectList<UIEffectList>(90f, (float)BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
	}

	protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo equipInfo, ref IUIListObject imp)
	{
		return WuJiangChooseNodeProxy.CreateItem(equipInfo, BtnCallback, ref imp);
	}
}
