/*
 * Protobuf contracts for shared configuration: union missions and buffs, streak buff items, task
 * definitions and an obsolete training discount record. The classes hold data only; the one field
 * initializer sets QuickGold to 5 in each new task instance.
 */
using System;
using ProtoBuf;


[ProtoContract]
public class UnionMissionInfo
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public string Title;
    [ProtoMember(3)]
    public string Descr;
    [ProtoMember(4)]
    public int UnlockLevel;
    [ProtoMember(5)]
    public int BuffID;
    [ProtoMember(6)]
    public int ActionPoint;
    [ProtoMember(7)]
    public int PointGet;
    /// <summary>
    /// GoldMin with GoldMax and ScoreMin with ScoreMax form two range pairs, carried as plain ints.
    /// </summary>
    [ProtoMember(8)]
    public int GoldMin;
    [ProtoMember(9)]
    public int GoldMax;
    [ProtoMember(10)]
    public int ScoreMin;
    [ProtoMember(11)]
    public int ScoreMax;
}

[ProtoContract]
public class UnionBuffInfo
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public int Amount;

}

//兑换码中 连赢奖励中的一个连赢
[ProtoContract]
public class StreakBuffItem
{
    [ProtoMember(1)]
    public int ID;             //基本ID
    [ProtoMember(2)]
    public string Name;        // 名字
    [ProtoMember(3)]
    public int Attr;           //属性
    [ProtoMember(4)]
    public int Time;          //次数
}

//任务相关配表
[ProtoContract]
public class cTask
{
    // 任务名
    [ProtoMember(1)]
    public string Name;
    // 任务数量
    [ProtoMember(2)]
    public int Number;
    // 奖励ID
    [ProtoMember(3)]
    public int RewardID;
    //图片
    [ProtoMember(4)]
    public string Image;

    //任务类型 Task_Type
    [ProtoMember(5)]
    public int Type; // 0每日任务  1赛季任务  2成就  3新手任务  4活动任务  5联盟任务
    [ProtoMember(6)]
    public int Difficulty; //难度 1低2中3高
    [ProtoMember(7)]
    public int QuickGold = 5;
}

//训练打折信息  放在UserInfo.Activity中吧
[Obsolete("不再使用，挪到UserInfo.Activity中了")]
[ProtoContract]
public class XunlianDazheInfo
{
    [ProtoMember(1)]
    public double Discount; //服务器发来的折扣(百分制 60=6折) 若为0 就客户端读表使用
    [ProtoMember(2)]
    public int StartDate; //开始的时间（4月19 写成0419）(8月2  写成0802)
    [ProtoMember(3)]
    public int EndDate;   //结束的时间  设置格式同上
    /// <summary>
    /// Worked example: 17:05:26 gives 17*3600 + 5*60 + 26 = 61200 + 300 + 26 = 61526.
    /// </summary>
    [ProtoMember(4)]
    public int StartTime1;   //一个时段的开始时间 目前的表示方式 例如 17:05:26  这就是一个17*3600+05*60+26内 所有的秒数了
    [ProtoMember(5)]
    public int EndTime1;
    /// <summary>
    /// The tag 6 attribute still applies to StartTime2 despite the blank line between them.
    /// </summary>
    [ProtoMember(6)]

    public int StartTime2;   //第二个时段
    [ProtoMember(7)]
    public int EndTime2;
}
