/// <summary>
/// Three members numbered 0 to 2, with QiangDuo as the default value.
/// </summary>
public enum XieHouAction
{
	QiangDuo,
	WenHou,
	JingJiu
}
