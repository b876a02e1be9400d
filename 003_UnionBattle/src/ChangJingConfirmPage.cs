/*
 * Builds one row of a recharge list and holds the data behind each row. A caller fills a
 * ChongZhiItem through SetData before Start2 runs, because Start2 reads those fields to lay out
 * the row. The row has a background, a card icon, a price caption, an amount line and a buy button
 * that runs the stored pay callback. ChongZhiInfo carries the same kind of values (description,
 * name, price, amounts, callbacks), set through one of its four constructors.
 */
using UnityEngine;

public class ChongZhiItem : UIEffectListItem
{
    /// <summary>
    /// Becomes the buy button's callback in Start2, so it must be set by SetData first; SetData
    /// drops its second callback.
    /// </summary>
    private System.Action actionPay1;
    private string itemText;
    private string btnText;
    private string name;
    private string price;
    private bool isIphonePlatform;
    private int totalYuanbao;
    private int yuanbao;
    /// <summary>
    /// Picks the icon texture "CommonBg/YuanBaoChongZhi_" + cardIndex; it stays 1 when SetData is
    /// never called.
    /// </summary>
    private int cardIndex=1;

    private RechargePanel _parent;

    public ChongZhiItem()
    {

    }

    /// <summary>
    /// Looks up the RechargePanel above this object on first use and caches it; a null result is
    /// not cached, so the lookup runs again on the next access.
    /// </summary>
    private RechargePanel Parent { get { return _parent ?? (_parent = PageBase.GetParent<RechargePanel>(this.gameObject)); } }

    public override void Start2()
    {
        base.Start2();
        GB_Bg = CreatBg();

        Goblin YuanBao = Goblin.Create(GB_Bg.transform, "YuanBao", new Vector3(-50.29294f, 0, -1), gbd_comm.DaoJu);
        YuanBao.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        YuanBao.SetCellUVRect(new UnityEngine.Rect(0, 0, 135, 135), 1);
        YuanBao.SetCellTexture("CommonBg/YuanBaoChongZhi_" + cardIndex, 1, 0, .5f);

        // Vietnamese text starts further left, at -31.0853 instead of -25.41469.
        float x = -25.41469f;
        if (GameConfig.Language == LanguageType.VN)
            x = -31.0853f;

        SpriteText text = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x, 14.45087f, -1), "itemText", string.Format(MLString.ChongZhi_Format, this.price), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left_Upper, SpriteText.Alignment_Type.Left, 100, 0, true);

        // When the parent's IsNotFirstRecharged is true, the localized ShouChongShuangBei string
        // is added to the end of the price caption.
        if (Parent.IsNotFirstRecharged)
        {
            text.Text += MLString.ShouChongShuangBei;
        }

      // The small rmb icon is drawn only when the platform and third party are none of the six
      // values listed here.
      if (GameConfig.PlatformType != PlatformType.NetDragon && GameConfig.ThirdParty != ThirdPartyType.Fenvevia
          && GameConfig.ThirdParty != ThirdPartyType.TheAppsGames && GameConfig.PlatformType != PlatformType.PP
          && GameConfig.PlatformType != PlatformType.FHXM && GameConfig.PlatformType != PlatformType.FHOppo)
      {
            Goblin RMB = Goblin.CreateSimple(GB_Bg.transform, new Vector3(-32.5f, 2.6f, -1), "CommonBg/rmb", null, GBE_Anchor.MiddleLeft);
      }


        // Running x position along one line: each piece sits where the previous ones end. For
        // example, if the price text is 6 units wide and " = " is 3, the yuanbao icon sits at x =
        // 9 relative to the price text.
        float offsetX = 0;

        SpriteText text1 = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-29, 3.2f, 0), "renMinBi", this.price, Color.white, FontSize.None, SpriteText.Anchor_Pos.Left_Upper, SpriteText.Alignment_Type.Left);
        offsetX += text1.boundary.x;
        SpriteText text2 = ComUICtrl.CreatText(text1.gameObject, new Vector3(offsetX, 0), "dengHao", " = ", Color.white, FontSize.None, SpriteText.Anchor_Pos.Left_Upper, SpriteText.Alignment_Type.Left);
        offsetX += text2.boundary.x;
        // Every later piece is a child of text1, so offsetX is measured from the price text, not
        // the background.
        Goblin YuanBao1 = Goblin.CreateSimple(text1.transform, new Vector3(offsetX, -0.35f, -1), "CommonBg/yuanbao", null, GBE_Anchor.MiddleLeft);
        // Icon widths are converted from screen pixels to local units by dividing by
        // UIManager.ScreenPos2LocalPos, so they add up with the text boundary widths.
        offsetX += YuanBao1.GetCellSrcRect(0).width / UIManager.ScreenPos2LocalPos;
        SpriteText text3 = ComUICtrl.CreatText(text1.gameObject, new Vector3(offsetX, 0, -1), "yuanBao", this.name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Left_Upper, SpriteText.Alignment_Type.Left);

        offsetX += text3.boundary.x + 1;

        // The bonus icon and text appear only when the total differs from the base amount; with
        // 660 total and 600 base, the shown bonus is 60.
        if (this.yuanbao != this.totalYuanbao)
        {
            Goblin Song = Goblin.CreateSimple(text1.transform, new Vector3(offsetX, -0.35f, -1), "CommonBg/song", null, GBE_Anchor.MiddleLeft);
            offsetX += Song.GetCellSrcRect(0).width / UIManager.ScreenPos2LocalPos;
            SpriteText text4 = ComUICtrl.CreatText(text1.gameObject, new Vector3(offsetX, 0, -1), "SongText", string.Format(MLString.ChongZhiName1, this.totalYuanbao - this.yuanbao), Color.white, FontSize.None, SpriteText.Anchor_Pos.Left_Upper, SpriteText.Alignment_Type.Left);
        }

        //创建购买按钮
        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(40.50546f, -11.71451f, -2), actionPay1,
                               MLString.GOU_MAI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1, -1.5f);
    }

    private Goblin CreatBg()
    {
        return Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item", null, GBE_Anchor.MiddleCenter);

    }

    /// <summary>
    /// Only stores values, and Start2 reads them later. itemText is stored, but the caption is
    /// built from price instead.
    /// </summary>
    public void SetData(string itemText, int cardIndex, string name, string price, int totalYuanBao,  int yuanbao, System.Action pay1, System.Action pay2 = null)
    {
        this.itemText = itemText;
        this.cardIndex = cardIndex;
        this.name = name;
        this.price = price;
        this.totalYuanbao = totalYuanBao;
        this.yuanbao = yuanbao;
        actionPay1 = pay1;
    }
}

/// <summary>
/// Data for one recharge option; the constructors fill different subsets, and any field a
/// constructor skips keeps its default (null or 0).
/// </summary>
public class ChongZhiInfo
{
    public string Desc;
    public string Name;

    public string Price;
	public int TotalYuanBao;
	public int YuanBao;
    public System.Action pay1;
    public System.Action pay2;

	public Store.EProduct ProductId;
	public int Amount;

	/// <summary>
	/// The parameter named Name goes into Desc and the one named Info goes into Name; the same
	/// mapping holds for the next two string constructors.
	/// </summary>
	public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, System.Action callBack)
    {
        Desc = Name;
        this.Name = Info;
        Price = RenMinBi;
        pay1 = callBack;
		TotalYuanBao = ToTal;
    }

	/// <summary>
	/// Sets only the product id, yuanbao and amount; the text fields and callbacks stay null.
	/// </summary>
	public ChongZhiInfo(Store.EProduct productId, int yuanbao, int amount)
	{
		this.ProductId = productId;
		this.YuanBao = yuanbao;
		this.Amount = amount;
	}

    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, int yuanbao, System.Action callBack)
    {
        Desc = Name;
        this.Name = Info;
        Price = RenMinBi;
        pay1 = callBack;
        TotalYuanBao = ToTal;
        YuanBao = yuanbao;
    }

    public ChongZhiInfo(string Name, string Info, string RenMinBi, int ToTal, int yuanbao, System.Action pay1, System.Action pay2)
    {
        Desc = Name;
        this.Name = Info;
        Price = RenMinBi;
        TotalYuanBao = ToTal;
        YuanBao = yuanbao;
        this.pay1 = pay1;
        this.pay2 = pay2;
    }
}
