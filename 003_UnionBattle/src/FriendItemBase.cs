/*
 * Abstract base for friend list rows. It blanks the inherited level string and star count and
 * shows its own level text, fed by the Dengji value each subclass supplies. aAwake creates that
 * text once; updateCtrls rewrites it and adds the VIP marker and blinking background.
 */
using UnityEngine;

public abstract class FriendItemBase : CardAndUserListItemBase
{
    private SpriteText dengJi;

    protected abstract int Dengji { get; }
    protected abstract int BuDui { get; }

    protected FriendItemBase()
    {

    }

    protected override string Level
    {
        get
        {
            return null;
        }
    }

    protected override int StarNum
    {
        get
        {
            return 0;
        }
    }

    public override void aAwake()
    {
        base.aAwake();
        string high = MLString.COMMON_YELLOW;
        string low = MLString.COMMON_WHITE;
        dengJi = ComUICtrl.CreatText(gameObject, new Vector3(49.77068f, 12.5f, TEXT_Z), "DengJi", string.Empty, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.MiddleCenter, SpriteText.Alignment_Type.Left, 100, 0f, true);
    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        // Dengji is read on every update, so a subclass's changed data shows after the next
        // updateCtrls.
        dengJi.Text = string.Format(MLString.DENG_JI3, Dengji);
        createVipMarker();
        createVIPBlinkBg();
    }
}
