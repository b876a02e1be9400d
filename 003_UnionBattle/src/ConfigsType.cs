
/// <summary>
/// Build configs (GameConfig.curConfig) that have an app name of their own (MLString.GetAppName).
/// QXTX are the 91 builds of GameConfig (kIPhoneQXTX91, kAndroidQXTX91); XCYJH has no build
/// config among GameConfig's ids, so no build here takes its name.
/// </summary>
public enum ConfigsType
{
	QXTX_Tiga = GameConfig.kIPhoneQXTX91,
	QXTX_Normal = GameConfig.kAndroidQXTX91,
	XCYJH = 999,
}
