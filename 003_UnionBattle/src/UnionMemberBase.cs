/*
 * Base row for a union member list: a card portrait with a rank icon, the name, level, two score
 * lines, last-login text and a hidden button. Start2 builds the background and then the widgets.
 * FillUIs casts to UnionMember and calls the virtual fillUIs, which keeps the member for
 * subclasses. btnCallback and OnButtonHeadCallback are empty virtual hooks, and the button stays
 * hidden here. UnionMemberExt formats a member's prayer item as its name and cost followed by a
 * currency name.
 */
using UnityEngine;
using ProtoBuf;

/// <summary>
/// 联盟成员信息
/// </summary>
class UnionMemberBase : IUIListEffectItem
{

    /// <summary>
    /// Shared layout coordinates, protected so subclasses can position their additions to match.
    /// </summary>
    protected float x_1 = -30f;
    protected float x_2 = 9.742464f ;
    protected float x_3 = 54.86632f;
    protected float y_1 = 17.01253f - 4.322887f;
    protected float y_2 = 3.82756f;
    protected float y_3 = -5.740616f;
    protected float z = -5;
    protected UnionMember member;

    protected Goblin GB_Bg;
    protected SpriteText name;
    protected SpriteText level;
    protected SpriteText today;
    protected SpriteText total;
    protected SpriteText login;
    protected Goblin postIcon;
    protected CardCommon card;
    protected TexButton btn;
    private GameObject mNameBlinkObj;

    /// <summary>
    /// A colour prefix concatenated in front of the score values in fillUIs.
    /// </summary>
    protected string colorGreen { get { return ComUICtrl.ColorTransform(93, 254, 56); } }

    public override void Start2()
    {
        base.Start2();
        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");
        CreateUIs(GB_Bg.gameObject);
    }

    protected override void CreateUIs(GameObject parent)
    {
        card = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(-50.74603f, 0.7657318f, z));
        card.IsSilhouette = true;
        // The card starts as a silhouette with no data until fillUIs passes the member's MainCard.
        card.Init(null, false, false);
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);
        // Tapping the portrait calls the virtual hook, which does nothing unless a subclass
        // overrides it.
        card.HeadAct = OnButtonHeadCallback;
        postIcon = Goblin.CreateSimple(card.transform, new Vector3(7.2230220f, 13.888800f, -2), "Union/Home/junxian_20");
        name = ComUICtrl.CreatText(parent, new Vector3(-26.80497f, y_1, z),
            "Name", string.Empty, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        level = ComUICtrl.CreatText(parent, new Vector3(43.40214f, y_1, z),
            "Level", string.Empty, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        today = ComUICtrl.CreatText(parent, new Vector3(x_1, y_2, z),
            "Today", string.Empty, Color.white,
            FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        total = ComUICtrl.CreatText(parent, new Vector3(x_3, y_2, z),
            "Total", string.Empty, Color.white,
            FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        login = ComUICtrl.CreatText(parent, new Vector3(x_1, y_3, z),
            "Member", string.Empty, Color.white,
            FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        btn = ComUICtrl.CreateTexButton(parent, new Vector3(43.5387100f, -9.201233f, z),
            btnCallback, string.Empty,
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None,30);
        // Hidden by default; btnCallback is empty here.
        btn.gameObject.SetActive(false);
    }

    public override bool FillUIs(object obj)
    {
        fillUIs((UnionMember)obj);
        return true;
    }

    protected virtual void fillUIs(UnionMember member)
    {
        // Every following line dereferences member, so a null member fails here.
        MyDebug.Assert(!(null == member), "Assert error!");
        this.member = member;
        name.Text = member.NickName;
        level.Text = string.Format(MLString.DENG_JI3, member.Level);

        today.Text = string.Format(MLString.UnionMember_Today, colorGreen + member.PeriodPoint);
        total.Text = string.Format(MLString.UnionMember_Total, colorGreen + member.UnionScore);
        // A yellow colour tag is prefixed to the offline-time text.
        login.Text = "[#ffff00]" + ChangeTimeForm.SetTimeInfo_CS(member.OfflineTime);
        // The rank icon name is built from PLevel; for example, PLevel 3 gives
        // "Union/Home/junxian_3".
        postIcon.SetCellTexture("Union/Home/junxian_" + member.PLevel, 0, 0, 0.5f);
        card.Init(member.MainCard, true, false);

        // The blink background is rebuilt on every fill so a reused row matches its current member.
        if (null != mNameBlinkObj)
        {
            GameObject.Destroy(mNameBlinkObj);
        }
        // The blink background is placed at half the name's boundary width and uses the member's
        // Vip value.
        mNameBlinkObj = ComUICtrl.createTextBlinkBg(name.gameObject, new Vector3(name.boundary.x / 2f, 0, 0), member.Vip);
    }

    protected virtual void btnCallback()
    {

    }

    protected override GameObject MoveObj
    {
        get { return GB_Bg.gameObject; }
    }

    protected virtual void OnButtonHeadCallback() { }
}

public static class UnionMemberExt
{
    /// <summary>
    /// Returns an empty string without prayer info. Otherwise it returns the name, a newline, the
    /// cost, then the currency name: TONG_QIAN when CostType is 1, YUAN_BAO for any other value.
    /// For example, name "X", cost 50 and type 1 give "X\n50" followed by TONG_QIAN.
    /// </summary>
    public static string GetPrayCost(this UnionMember member)
    {
        if (null == member.PrayerInfo)
        {
            return string.Empty;
        }
        return string.Empty + member.PrayerInfo.Name + "\n" + member.PrayerInfo.Cost + getPrayerCost(member);
    }

    static string getPrayerCost(UnionMember member)
    {
        if (null != member.PrayerInfo)
        {
            if (member.PrayerInfo.CostType == 1)
            {
                return MLString.TONG_QIAN;
            }
            else
            {
                return MLString.YUAN_BAO;
            }
        }
        return string.Empty;
    }
}
