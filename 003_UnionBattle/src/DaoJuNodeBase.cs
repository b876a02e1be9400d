/*
 * Builds the common part of one item row: a background, an item picture, and name and description
 * texts, placed by per-language positions and sizes. Start2 creates the controls and fills them
 * from itemInfo if it is already set. The subclass supplies itemInfo and reuses the protected
 * coordinates and button position for its own labels and buttons.
 */
using UnityEngine;

public class DaoJuNodeBase : UIEffectListItem
{
    protected OneItemInfo itemInfo;

    private Goblin mItemImg;        //物品图片
    private SpriteText mItemName;   //物品名称
    private SpriteText mItemDesc;   //物品描述

    //节点上物品文本信息位置x坐标
    protected float x1 = -33.1321f;
    protected float x2 = 55.9454f;
    //节点上物品文本信息位置y坐标
    protected float y1 = 14.45087f;
    protected float y2 = -10.75173f;

    //节点上按钮位置
    protected Vector3 btnPos = new Vector3(40.50546f, -11.71451f, -2f);
    
    /// <summary>
    /// Exposes the base class's GB_Bg so subclasses can attach their own texts and buttons to the
    /// same background.
    /// </summary>
    protected Goblin GB_BG
    {
        get { return GB_Bg; }
        set { GB_Bg = value; }
    }


    public override void Start2()
    {
        base.Start2();
        GB_BG = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");
     
        mItemImg = Goblin.Create(GB_BG.transform, "DaoJu", new Vector3(-50.29294f,0f, -1f), gbd_comm.DaoJu);
        mItemImg.transform.localScale = new Vector3(0.8f,0.8f,1f);
  
        float yOffset = 0f;
        FontSize itemGoodDightCount = FontSize.BETWEEN;
        if (GameConfig.Language == LanguageType.EN)
        {
            yOffset = -2.2f;
            itemGoodDightCount = FontSize.SHI;
        }
     
        mItemName = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-25.41469f,y1, -1), "daoJuName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left,100f,0f,true);
      
        float width;
        float adaDis;
        // Thai gets a wider description box, a different top offset and a shifted left edge; the
        // field x1 itself is overwritten, so later readers of x1 in this node see the Thai value.
        if (GameConfig.Language == LanguageType.TH)
        {
            width = 102f;
            adaDis = 7.6953f;
            x1 = -34.1626f;
        }
        else
        {
            width = 90f;
            adaDis = 9.1132f;
        }
        mItemDesc = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(x1,adaDis, -1), "daoJuInfo", string.Empty, Color.white, itemGoodDightCount, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left,width,yOffset,true);
      
        // Tighter line spacing and a slight shrink keep the wider Thai text inside the row.
        if (GameConfig.Language == LanguageType.TH)
        {
            mItemDesc.SetLineSpacing(0.72f);
            mItemDesc.transform.localScale = new Vector3(0.86f, 0.9f, 1f); 
        }
      
        //加载子物体时，把创建节点时绑定的物品属性信息赋值到节点对应的控件上
        if (itemInfo != null)
        {
            setItemInfo();
        }
    }


    /// <summary>
    /// 加载子物体时，把创建节点时绑定的物品属性信息赋值到节点对应的控件上
    /// </summary>
    public void setItemInfo()
    {
        // 开始给控件赋值
        mItemImg.SetCellTexture("DaoJu/" + itemInfo.Image, 1);
        // These writes, and the texture path built as "DaoJu/" plus itemInfo.Image, assume
        // itemInfo is set and Start2 has already created all three controls; otherwise they throw
        // NullReferenceException.
        mItemName.Text = itemInfo.Name;
        mItemDesc.Text = itemInfo.Descr;
    }
}
