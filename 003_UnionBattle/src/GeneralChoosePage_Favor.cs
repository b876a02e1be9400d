/*
 * Card list page for favour selection; each row passes its card to the callback given to Init.
 * Start builds the list and slides it in from the left.
 */
using System;

public class GeneralChoosePage_Favor : WuJiangListPageBase<GeneralChooseNode_FavorProxy>
{
	protected Action<OneCardInfo> BtnCallback;

	public GeneralChoosePage_Favor()
	{
	}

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
			return MLString.QING_XUAN_ZE_WU_JIANG;
		}
	}

	public void Init(Action<OneCardInfo> btnCallback)
	{
		BtnCallback = btnCallback;
	}

	public override void Start()
	{
		base.Start();
		CreateList();
		ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
	}

	protected override UIEffectList CreateScrollList()
	{
		return CreateScrollEffectList<UIEffectList>(90f, (float)BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
	}

	protected override GeneralChooseNode_FavorProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
	{
		return GeneralChooseNode_FavorProxy.CreateItem(cardInfo, BtnCallback, ref imp, false);
	}

	protected override bool OtherFilterCondition(OneCardInfo cardInfo)
	{
		// True for OrgCardID 5001 through 5019 or for Grade below 3. OrgCardID 5020 with Grade 3
		// gives false.
		return (5001 <= cardInfo.OrgCardID && cardInfo.OrgCardID < 5020) || cardInfo.Grade < 3;
	}
}
