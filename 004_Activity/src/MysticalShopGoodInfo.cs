/// <summary>
/// 神秘商店中的商品的信息
/// </summary>
public class MysticalShopGoodInfo
{   
    /// <summary>
    /// 武将
    /// </summary>
    public const string kWuJiang = "Card";
    /// <summary>
    /// 虎符
    /// </summary>
    public const string kHuFu = "CShred";
    /// <summary>
    /// 装备
    /// </summary>
    public const string kZhuangBei = "Equip";
    /// <summary>
    /// 碎片
    /// </summary>
    public const string kSuiPian = "EquipScrap";
    /// <summary>
    /// 道具
    /// </summary>
    public const string kDaoJu = "Item";

    public int id;          // 商品ID
    public string name;     // 商品名称
    public string item_type;// 商品类型：武将、虎符、装备、碎片、道具
    public int item_id;     // 道具ID
    public int item_count;  // 商品数量
    public int cost;        // 花费
    public int had_buy;     // 是否已经购买
}
