/*
 * Shared base for friend list rows whose data comes from an IItemFriendInfo that each subclass
 * supplies through friendInfoBase. The overridden properties feed the base row's title, card
 * image, level, BuDui and vip from that info. aAwake adds a label, an async texture sprite and an
 * empty text, and updateCtrls fills the sprite and text from the Intimacy value. aAwake must run
 * before updateCtrls, because updateCtrls writes to the controls that aAwake creates.
 * friendInfoBase must return non-null info by the time any property or updateCtrls is read.
 */
using UnityEngine;

public abstract class MyFriendItemBase : FriendItemBase {
    protected abstract IItemFriendInfo friendInfoBase { get; }

    private SpriteText qinMiDu;

    private AsyncTextureSprite guanXi;

    protected override string Title {
        get {
            return friendInfoBase.NickName;
        }
    }

    protected override int DrawCardOrgId {
        get {
            return friendInfoBase.MainCardID;
        }
    }

    /// <summary>
    /// The stored Level is shown one higher, so a Level of 4 displays as 5.
    /// </summary>
    protected override int Dengji {
        get {
            return friendInfoBase.Level + 1;
        }
    }

    protected override int BuDui {
        get {
            return friendInfoBase.Soul;
        }
    }

    protected override int Vip {
        get {
            return friendInfoBase.Vip;
        }
    }

    public override void aAwake() {
        base.aAwake();
        // The label sits at a fixed offset. For English only it is moved left to x 6.975657, with
        // the same y and depth.
        SpriteText tmp = ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3(17.34332f, 3f, -2f), "GuanXi", MLString.DANG_QIAN_GUAN_XI, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        if (GameConfig.Language == LanguageType.EN) {
            tmp.transform.localPosition = new UnityEngine.Vector3(6.975657f, 3f, -2f);
        }

        guanXi = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(49.77068f, 2.4f, -2f), null, null);

        qinMiDu = ComUICtrl.CreatText(gameObject, new Vector3(x1, y2, z), "QinMiDu", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0,true);
    }

    public override void updateCtrls() {
        base.updateCtrls();
        // Intimacy above 100 is capped before both the type lookup and the displayed number, so
        // 150 is looked up and shown as 100. Lower values pass through unchanged.
        int n = friendInfoBase.Intimacy;
        n = n > 100 ? 100 : n;
        IntimacyType type = UserInfoUtils.getIntimacyType(n);
        string strIntimacy = string.Empty;
        string color = ComUICtrl.ColorTransform(93, 254, 56);
        // Each IntimacyType picks its own texture under CardGroupItem and a fixed second format
        // argument (10, 20, 40 or 70). Any type not listed falls through to the ShengSiZhiJiao
        // texture with 100.
        if (type == IntimacyType.RenShi) {
            guanXi.setDynamicTexture("CardGroupItem/RenShi");
            // The first format argument is the color code from ColorTransform(93, 254, 56)
            // followed by the capped number, so an Intimacy of 15 is passed as that code followed
            // by 15.
            qinMiDu.Text = string.Format(MLString.QIN_MI_DU, color + n + strIntimacy, 10);
        }
        else if (type == IntimacyType.ShuXi) {
            guanXi.setDynamicTexture("CardGroupItem/ShuXi");
            qinMiDu.Text = string.Format(MLString.QIN_MI_DU, color + n + strIntimacy, 20);
        }
        else if (type == IntimacyType.ZhiJi) {
            guanXi.setDynamicTexture("CardGroupItem/ZhiJi");
            qinMiDu.Text = string.Format(MLString.QIN_MI_DU, color + n + strIntimacy, 40);
        }
        else if (type == IntimacyType.JieBai) {
            guanXi.setDynamicTexture("CardGroupItem/JieBai");
            qinMiDu.Text = string.Format(MLString.QIN_MI_DU, color + n + strIntimacy, 70);
        }
        else {
            guanXi.setDynamicTexture("CardGroupItem/ShengSiZhiJiao");
            qinMiDu.Text = string.Format(MLString.QIN_MI_DU, color + n + strIntimacy, 100);
        }

    }
}
