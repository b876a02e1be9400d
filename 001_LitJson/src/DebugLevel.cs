/// <summary>
/// 游戏调试级别
/// </summary>
public enum DebugLevel
{
    /// <summary>
    /// 正式发布模式
    /// </summary>
	Product = 0,

    /// <summary>
    /// 发布模式+简单LOG
    /// </summary>
    Release = 3,

    /// <summary>
    /// 发布模式+LOG
    /// </summary>
	ReleaseWithLog = 4,

    /// <summary>
    /// 调试模式
    /// </summary>
	Debug = 6,

    /// <summary>
    /// 全程log 模式
    /// </summary>
    FullDebug = 10,

    
}
