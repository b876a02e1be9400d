using System;
using ProtoBuf;

/// <summary>
/// 道具表
/// </summary>
[ProtoContract]
public class OneItemInfo
{
    /// <summary>
    /// ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;

    /// <summary>
    /// 名称
    /// </summary>
    [ProtoMember(2)]
    public string Name;

    /// <summary>
    /// 类型
    /// </summary>
    [ProtoMember(3)]
    public ItemType Type;

    /// <summary>
    /// 描述
    /// </summary>
    [ProtoMember(4)]
    public string Descr;

    /// <summary>
    /// 图片
    /// </summary>
    [ProtoMember(5)]
    public string Image;

    /// <summary>
    /// 单价
    /// </summary>
    [ProtoMember(6)]
    public int Price;

    /// <summary>
    /// 是否可出售状态
    /// </summary>
    [ProtoMember(7)]
    public int Status;

    /// <summary>
    /// 金币价格
    /// </summary>
    [ProtoMember(8)]
    public int GoldPrice;

    /// <summary>
    /// 用途
    /// </summary>
    [ProtoMember(9)]
    public int Uses;

    /// <summary>
    /// 参数
    /// </summary>
    [ProtoMember(10)]
    public int Params;

    /// <summary>
    /// 需要VIP等级
    /// </summary>
    [ProtoMember(11)]
    public int VipBuyLv;

    /// <summary>
    /// 礼包奖励  (如果存在那打开奖励 消失元宝勾玉 不存在消耗元宝勾玉)
    /// </summary>
    [ProtoMember(12)]
    public int RewardID;

    /// <summary>
    /// 是否点击使用
    /// </summary>
    [ProtoMember(13)]
    public int LianxuUse;
}

/// <summary>
/// The values jump from 4 to 10, so the members cannot be treated as contiguous indexes. A value
/// with no member here still casts, but matches no case.
/// </summary>
[ProtoContract]
public enum ItemType
{
    /// <summary>
    /// 体力丸
    /// </summary>
    YAO_JI = 1,

    /// <summary>
    /// 懒人使用物
    /// </summary>
    ZHAO_MU_LING = 2,

    /// <summary>
    /// 功能类
    /// </summary>
    GONG_NENG = 3,
    /// <summary>
    /// 宝箱道具类
    /// </summary>
    BAO_XIANG = 4,

    /// <summary>
    /// Vip 体力增加
    /// </summary>
    VIP_LI_BAO = 10,

    /// <summary>
    /// Vip 礼包 
    /// </summary>
    VIP_FU_DAI = 11,

}
