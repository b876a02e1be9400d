using System.Collections.Generic;
using ProtoBuf;
/// <summary>
/// 关卡
/// </summary>
[ProtoContract]
public class OneStageInfo {
    /// <summary>
    /// 统一ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;
    /// <summary>
    /// 策划:大地图编号
    /// </summary>
    [ProtoMember(2)]
    public int BigMapID;
    /// <summary>
    /// 地图编号
    /// </summary>
    [ProtoMember(3)]
    public int MapID;
    /// <summary>
    /// 关卡编号
    /// </summary>
    [ProtoMember(4)]
    public int StageID;
    /// <summary>
    /// 关卡名称
    /// </summary>
    [ProtoMember(5)]
    public string Name;
    /// <summary>
    /// 是否BOSS关 1是Boss关
    /// </summary>
    [ProtoMember(6)]
    public int IsBossStage;
    /// <summary>
    /// 消耗体力
    /// </summary>
    [ProtoMember(7)]
    public int ActionPoint;
    /// <summary>
    /// 阅历
    /// </summary>
    [ProtoMember(8)]
    public int Empirical;
    /// <summary>
    /// 军令积分
    /// </summary>
    [ProtoMember(9)]
    public int Perfection;
    /// <summary>
    /// 铜钱下限
    /// </summary>
    [ProtoMember(10)]
    public int GoldMin;
    /// <summary>
    /// 铜钱上限
    /// </summary>
    [ProtoMember(11)]
    public int GoldMax;
    /// <summary>
    /// 关卡描述
    /// </summary>
    [ProtoMember(12)]
    public string Descr;
    /// <summary>
    /// 动画路径
    /// </summary>
    [ProtoMember(13)]
    public string Animation;
    /// <summary>
    /// 第一掉宝类型1
    /// </summary>
    [ProtoMember(14)]
    public int TroveType1;
    /// <summary>
    /// 第一掉宝编号1
    /// </summary>
    [ProtoMember(15)]
    public int Trove1;
    /// <summary>
    /// 第二掉宝类型2
    /// </summary>
    [ProtoMember(16)]
    public int TroveType2;
    /// <summary>
    /// 第二掉宝编号2
    /// </summary>
    [ProtoMember(17)]
    public int Trove2;
    /// <summary>
    /// 第三掉宝类型3
    /// </summary>
    [ProtoMember(18)]
    public int TroveType3;
    /// <summary>
    /// 第三掉宝编号3
    /// </summary>
    [ProtoMember(19)]
    public int Trove3;
    /// <summary>
    /// 总攻击
    /// </summary>
    [ProtoMember(20)]
    public int TotalAttack;
    /// <summary>
    /// 总防御
    /// </summary>
    [ProtoMember(21)]
    public int TotalDefense;
    /// <summary>
    /// 总的HP
    /// </summary>
    [ProtoMember(22)]
    public int TotalHP;
    /// <summary>
    /// 地图类型
    /// </summary>
    [ProtoMember(23)]
    public int MapType;
    /// <summary>
    /// 章目BOSS产出类型，功能类型,1：将魂，2：武魂，3：宠物，4：预言师，5：洗练石
    /// </summary>
    [ProtoMember(24)]
    public Dictionary<int,int> ZabinType;

    /// <summary>
    /// 部队结构完成度
    /// </summary>
    [ProtoMember(25)]
    public int Complete;
    /// <summary>
    /// 最大部队数
    /// </summary>
    [ProtoMember(26)]
    public int MaxCount;
    /// <summary>
    /// boss信息(武将boss会有数据)
    /// </summary>
    [ProtoMember(27)]
    public ZhanYiBoss BossInfo;
	/// <summary>
	/// 野外有无事件，需要做事件关卡前置
	/// </summary>
	[ProtoMember(28)]
	public int Event;

    /// <summary>
    /// 是否通过
    /// </summary>
    public int BossDefeated;
}
