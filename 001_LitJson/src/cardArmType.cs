/// <summary>
/// 卡牌类型
/// </summary>
public enum CardArmType {
	/// <summary>
	///  步兵
	/// </summary>
	BU = 1,

    /// <summary>
    /// 弓兵
    /// </summary>
    GONG = 2,

    /// <summary>
    /// 测试
    /// </summary>
    CESHI = 3,
}
