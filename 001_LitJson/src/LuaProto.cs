/*
 * Declares protobuf-net data contracts for configuration records, each a plain class of public
 * fields. Serialization is keyed by the number in each ProtoMember attribute, not by field name,
 * so renaming a field is harmless but changing or reusing a number breaks reading data that was
 * written earlier. Several records nest bagReward values or hold dictionaries, and TalentOrgInfo
 * adds one property derived from a serialized field.
 */
using ProtoBuf;
using System.Collections.Generic;

[ProtoContract]
public class BossDayReward
{
    /// <summary>
    /// Tags 1..3 identify these fields on the wire; new fields need unused numbers.
    /// </summary>
    [ProtoMember(1)]
    public int Type;
    [ProtoMember(2)]
    public int Rank;
    [ProtoMember(3)]
    public int RewardID;
}

[ProtoContract]
public class ZhanChangBoss
{
    [ProtoMember(1)]
    public int floor;
    [ProtoMember(2)]
    public int CardID;
    [ProtoMember(3)]
    public string Name;
    [ProtoMember(4)]
    public string Image;
    /// <summary>
    /// Nested message: bagReward must itself be serializable by protobuf-net for this record to
    /// round-trip.
    /// </summary>
    [ProtoMember(5)]
    public bagReward Reward;
}

[ProtoContract]
public class TipInfo
{
    [ProtoMember(1)]
    public int LevelMin;
    [ProtoMember(2)]
    public int LevelMax;
    [ProtoMember(3)]
    public int ShuxingLeixing;
    [ProtoMember(4)]
    public int Yunsuanfu;
    [ProtoMember(5)]
    public int Yunsuanzhi;
    [ProtoMember(6)]
    public string ButtonName;
    [ProtoMember(7)]
    public string Tip;
}

[ProtoContract]
public class TalentOrgInfo
{
    [ProtoMember(1)]
    public float Value;
    [ProtoMember(2)]
    public int NLevel;
    [ProtoMember(3)]
    public int NExploit;
    [ProtoMember(4)]
    public int NCond1;
    [ProtoMember(5)]
    public int NCond1Lv;
    [ProtoMember(6)]
    public int NCond2;
    [ProtoMember(7)]
    public int NCond2Lv;
    [ProtoMember(8)]
    public int NGold;
    [ProtoMember(9)]
    public int NItem;
    [ProtoMember(10)]
    public int NRank;

    /// <summary>
    /// Not a ProtoMember, so it is recomputed from Value and never serialized. Scales by 100 and
    /// rounds with Math.Round's default to-even rule: Value 1.234 gives 123.4, which becomes 123.
    /// </summary>
    public int intValue
    {
        get { return (int) System.Math.Round(Value*100); }
    }
}

[ProtoContract]
public class OneAreaCityInfo
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public int AreaID;
    [ProtoMember(3)]
    public string Name;
    [ProtoMember(4)]
    public string Image;
    [ProtoMember(5)]
    public int Type;
    [ProtoMember(6)]
    public int Salary;
    [ProtoMember(7)]
    public int NeedLevel;
    [ProtoMember(8)]
    public int Occupancy;
    [ProtoMember(9)]
    public int CrossOwn;
}

[ProtoContract]
public class CardAnyOtherAttr
{
    [ProtoMember(1)]
    public int CARD_MZ;
    [ProtoMember(2)]
    public int CARD_BJ;
    [ProtoMember(3)]
    public int CARD_DS;
    [ProtoMember(4)]
    public int CARD_RX;
    /// <summary>
    /// The only float among this record's fields; protobuf-net encodes it as a 32-bit fixed value
    /// rather than a varint.
    /// </summary>
    [ProtoMember(5)]
    public float ATTR_BJ;
}

[ProtoContract]
public class ZhanYiBoss
{
    [ProtoMember(1)]
    public int BossId;

    [ProtoMember(2)]
    public int Level;

    [ProtoMember(3)]
    public string Name;

    [ProtoMember(4)]
    public string Image;

    [ProtoMember(5)]
    public int Hp;

    [ProtoMember(6)]
    public int Cost;
}

[ProtoContract]
public class StreakRewardInfo
{
    [ProtoMember(1)]
    public int Streak;

    [ProtoMember(2)]
    public bagReward Reward;
}

[ProtoContract]
public class OneTreasureScrap
{
    [ProtoMember(1)]
    public int ID;

    [ProtoMember(2)]
    public int TID;

    [ProtoMember(3)]
    public string Name;

    [ProtoMember(4), System.Obsolete("没有用到")]
    public int Part;

    [ProtoMember(5)]
    public string Image;
}

[ProtoContract]
public class YuanCardCon
{
    [ProtoMember(1)]
    public int ID;

    [ProtoMember(2)]
    public string Name;
}


[ProtoContract]
public class YunLiangCar
{
	/// <summary>
	/// Eleven numbered fields; the order of the tags, not their position in the source, defines the
	/// record.
	/// </summary>
	[ProtoMember(1)]
	public int Type;
	[ProtoMember(2)]
	public string Name;
	[ProtoMember(3)]
	public string Image;
	[ProtoMember(4)]
	public int YinLiang;
	[ProtoMember(5)]
	public int YuanBao;
	[ProtoMember(6)]
	public int Time;
	[ProtoMember(7)]
	public bagReward Reward;
	[ProtoMember(8)]
	public int Goods;
	[ProtoMember(9)]
	public int Vip;
	[ProtoMember(10)]
	public int ClickGoods;
	[ProtoMember(11)]
	public int ClickTime;
}

[ProtoContract]
public class YunLiangRewardConfig
{
	[ProtoMember(1)]
	public bagReward Reward;
	[ProtoMember(2)]
	public int Price;
	[ProtoMember(3)]
	public int Count;
}

[ProtoContract]
public class GeneralFavorConfig
{
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public int needFavor;
	/// <summary>
	/// protobuf-net writes each dictionary as repeated key/value entries under its tag. Tags 3 and
	/// 4 are separate maps, and nothing in this class keeps their keys in step.
	/// </summary>
	[ProtoMember(3)]
	public Dictionary<int, int> type;
	[ProtoMember(4)]
	public Dictionary<int, int> value;
}
