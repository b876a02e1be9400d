/*
 * Daily task table serialized with protobuf, holding cTask entries keyed by int.
 */
using System.Collections.Generic;
using ProtoBuf;
/// <summary>
/// 每日任务表
/// </summary>
[ProtoContract]
public class EveryDayTask {
    [ProtoMember(1)]
    public Dictionary<int, cTask> task;
}
