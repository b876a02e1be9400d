/*
 * Builds one selectable card entry in a list. The card image is the button that runs the caller's
 * choose callback, and below it sit a name label on a scaled text strip and a favor number with a
 * heart icon to the left of the name. Start2 adds a fixed prompt text under the card. Init creates
 * the favor text and the heart, so it must run before setFavorText, which rewrites that text and
 * moves the heart to match its new width.
 */
using UnityEngine;

public class FavorTargetCardItem : UIListItemContainer
{
	private SpriteText mFavorability;
	private Goblin mHeartIcon;
	
	public override void Start2 ()
	{
		base.Start2 ();

        //点击
        //添加文字有遮挡摸样，目前未找到除头像其他任何部位可点击
        ComUICtrl.CreatText(gameObject, new Vector3(0, -31.8f, -10), "ClickChooseTip", MLString.Select_WuJiang,
            Color.yellow, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);      
    }

    public void Init(OneCardInfo cardInfo, System.Action chooseTarget)
    {
        // The card image is the only clickable part, and tapping it runs chooseTarget as given. It
        // is scaled by 1.1 so it fills the entry.
        var w = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 0, -1), "Cards/"+cardInfo.Image, chooseTarget);
        w.transform.localScale = new Vector3(1.1f, 1.1f, 1f);
        GameObject TextBgObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -25.7f, -1f), "CardInfoTextObj");
           
        Goblin TextBg = Goblin.CreateSimple(TextBgObj.transform, new Vector3(0f, 0f, -5f), "JiangLi/txtbg");
        TextBg.transform.localScale = new Vector3(1.5f, 0.8f, 1f);
        TextBg.IgnoreClipping = false;
        //名字
        SpriteText nameTxt = ComUICtrl.CreatText(TextBgObj.gameObject, new Vector3(0f, 0f, -10f), "TargetName", cardInfo.Name,
            Color.white, FontSize.PETTY, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        // The favor text is a child of the name text. It is placed half the name's width plus 3.5
        // units to the left and anchored on its right edge, so it ends just before the name. For
        // example, a name boundary x of 40 puts it at -23.5.
        mFavorability = ComUICtrl.CreatText(nameTxt.gameObject, new Vector3(-((nameTxt.boundary.x / 2) + 3.5f), 0f, -1f), "Favorable", cardInfo.Flevel.ToString(),
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
        // The heart is pushed left by the full width of the favor text and anchored middle-right,
        // so it ends where the number begins.
        mHeartIcon = Goblin.CreateSimple(mFavorability.transform, new Vector3(-mFavorability.boundary.x, 0, -1), "Favor/heart",null, GBE_Anchor.MiddleRight);
        mHeartIcon.IgnoreClipping = false;
    }
	//条目共享同一ListItem，此方法用于刷新其中的数值
	
	public void setFavorText(string favorLv)
	{
		mFavorability.Text = favorLv;
		// The heart is moved again because the new text can have a different width. Without this,
		// a longer value would overlap the icon.
		mHeartIcon.transform.localPosition = new Vector3(-mFavorability.boundary.x, 0, -1);
	}
}
