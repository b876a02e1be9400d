/// <summary>
/// Kinds of daily task, as the task's type number from the server.
/// </summary>
public enum DailyTaskType
{
    PASS_BATTLE = 1,    // 通关
    ROB,                // 抢夺
    FRIEND,             // 好友
    RECUIT,             // 招募
    TRAIN,              // 训练
    JUEXINGULTRA,       // 绝兴
    REDEEM,             // 卡牌回复
    TIAO_ZHAN,          // 挑战
    SHOP,               // 商店
    SKILL,              // 技能
    ARENA,              // 竞技场
    PUGNA_RESULT,       // 竞酒
    PUGNA_GROUP,        // 阵型
    ROB_TM,
    RONGLIAN,           // 融炼
    JIANDING,           // 鉴定
    APPLY_UNION,        // 申请公会
    APPLY_TEMPLE,       // 申请神殿
    UNION_MISSION,      // 冲锋团事件
    YUNLIANG,           // 运粮任务
    YUNLIANG_QIANGDUO,  // 抢粮任务
    YUNLIANG_FUJI,      // 伏粮任务
    UNION_SHOP,         // 公会商店事件
}
