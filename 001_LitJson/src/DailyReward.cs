using System;
using ProtoBuf;
/// <summary>
/// 每日登陆
/// </summary>
[ProtoContract]
public class DailyReward
{
	/// <summary>
	/// 是第几天
	/// </summary>
	[ProtoMember(1)]
	public int Day;
	
	/// <summary>
	/// 奖励类型
	/// </summary>
	[ProtoMember(2)]
	public int Type;
	
	/// <summary>
	/// 奖励ID
	/// </summary>
	[ProtoMember(3)]
	public bagReward RewardID;
	
}

/// <summary>
/// 奖励的类型 
/// </summary>
[ProtoContract]
public enum bagRewardGetType
{
	/// <summary>
	/// 军令， 最大值
	/// </summary>
	AttackNumMax = 0,
	/// <summary>
	/// 卡牌id
	/// </summary>
	Cardid = 1,
	/// <summary>
	/// 体力最大值
	/// </summary>
	EnergyMax = 2,
	/// <summary>
	/// 军功
	/// </summary>
	Exploit = 3,
	/// <summary>
	/// 铜钱
	/// </summary>
	Gold = 4,
	/// <summary>
	/// 名将缘
	/// </summary>
	Intimacy = 5,
	/// <summary>
	/// 道具id
	/// </summary>
	Item = 6,
	/// <summary>
	/// 卡牌数量， 背包数量，没用到
	/// </summary>
	MaxCardNum = 7,
	/// <summary>
	/// 将魂id
	/// </summary>
	Soulid = 8,
	/// <summary>
	/// 没用到
	/// </summary>
	[System.Obsolete("没用到")]
	TypeId = 9,

	/// <summary>
	/// The number 10 follows TypeId, which is obsolete, so all values after it keep their wire
	/// meaning.
	/// </summary>
	WuHun = 10,
	/// <summary>
	/// 充值元宝
	/// </summary>
	YuanBao = 11,
	/// <summary>
	/// 洗练石 万能
	/// </summary>
	CShred = 12
}
