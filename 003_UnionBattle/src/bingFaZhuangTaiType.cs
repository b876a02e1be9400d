/// <summary>
/// Three members numbered 0 to 2, with YiDaCheng as the default.
/// </summary>
public enum bingFaZhuangTaiType
{
	YiDaCheng,
	CengJingDaCheng,
	WeiDaCheng
}
