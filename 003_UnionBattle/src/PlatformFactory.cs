/*
 * Picks and caches the single PlatformHelper for the running build. The first call to
 * getPlatformHelper maps GameConfig.PlatformType to a concrete helper and stores it in a static
 * field. Every later call returns that same object, so per-platform state such as
 * OPPlatformHelper's wait flags lives in one instance.
 */
using UnityEngine;

//平台帮助类的工厂对象，负责产出相应的平台帮助对象
public class PlatformFactory
{
    /// <summary>
    /// Shared by all callers. It stays null until getPlatformHelper runs with a PlatformType that
    /// has a case below.
    /// </summary>
    private static PlatformHelper platformHelper;

    public static PlatformHelper getPlatformHelper()
    {
        // The switch runs only while the field is null, so changing GameConfig.PlatformType after
        // the first successful call has no effect.
        if (platformHelper == null)
        {
            // Several enum values map to helpers with other names, for example OurPalm to
            // OPPlatformHelper, FHOppo to OppoPlatformHelper and Fenvevia to
            // FenveviaTDKPlatformHelper.
            switch (GameConfig.PlatformType)
            {
                case PlatformType.NetDragon:
                    platformHelper = new NdPlatformHelper();
                    break;
                case PlatformType.DownJoy:
                    platformHelper = new DjPlatformHelper();
                    break;
                case PlatformType.None:
                    platformHelper = new MyPlatformHelper();
                    break;
                case PlatformType.Facebook:
                    platformHelper = new FbPlatformHelper();
                    break;
                case PlatformType.UC:
                    platformHelper = new UCPlatformHelper();
                    break;
                case PlatformType.ChangWan:
                    platformHelper = new CWPlatformHelper();
                    break;
                case PlatformType.OurPalm:
                    platformHelper = new OPPlatformHelper();
                    break;
                case PlatformType.Pritadex:
                    platformHelper = new PritadexPlatformHelper();
                    break;
				case PlatformType.Fenvevia:
					platformHelper = new FenveviaTDKPlatformHelper();
					break;
				case PlatformType.GaoQ:
					platformHelper = new GQPlatformHelper();
					break;
				case PlatformType.PP:
					platformHelper = new PPPlatformHelper();
					break;
                case PlatformType.FH:
                    platformHelper = new FHPlatformHelper();
                    break;
                case PlatformType.DPay:
                    platformHelper = new DPayPlatformHelper();
                    break;
				case PlatformType.WDJ:
					platformHelper = new WdjPlatformHelper();
					break;
				case PlatformType.Gfan:
					platformHelper = new GfanPlatformHelper();
					break;
				case PlatformType.DuoKu:
					platformHelper = new DuoKuPlatformHelper();
					break;
				case PlatformType.AnZhi:
					platformHelper = new AnZhiPlatformHelper();
					break;
				case PlatformType.MoZhang:
					platformHelper = new MoZhangPlatformHelper();
					break;
				case PlatformType.He10086:
					platformHelper = new He10086PlatformHelper();
					break;
				case PlatformType.FH3g:
					platformHelper = new FH3gPlatformHelper();
					break;
				case PlatformType.FHiTools:
					platformHelper = new FHiToolsPlatformHelper();
					break;
                case PlatformType.FHKY:
                    platformHelper = new FHKYPlatformHelper();
                    break;
				case PlatformType.FHXM:
					platformHelper = new FHXMPlatformHelper();
					break;
				case PlatformType.Qihoo:
					platformHelper = new QihooPlatformHelper();
					break;
				case PlatformType.FHLenovo:
					platformHelper = new FHLenovoPlatformHelper();
					break;
				case PlatformType.FHOppo:
					platformHelper = new OppoPlatformHelper();
					break;
				case PlatformType.Amigo:
					platformHelper = new AmigoPlatformHelper();
					break;
				case PlatformType.Vivo:
					platformHelper = new VivoPlatformHelper();
					break;
				case PlatformType.GameView:
					platformHelper = new GameViewPlatformHelper();
					break;
				case PlatformType.Huawei:
					platformHelper = new HuaweiPlatformHelper();
					break;
				case PlatformType.Qvod:
					platformHelper = new QvodPlatformHelper();
					break;
				case PlatformType.Mumayi:
					platformHelper = new MumayiPlatformHelper();
					break;
				case PlatformType.Mzw:
					platformHelper = new MzwPlatformHelper();
					break;
				case PlatformType.Band:
					platformHelper = new BandPlatformHelper();
					break;

                // An unmapped type leaves the field null. This call then returns null, and the
                // next call runs the switch again and logs the error again.
                default:
                    MyDebug.LogError("GameConfig.PlatformType not found");
                    break;
            }
			// Logs the helper through its ToString. When nothing matched, the null value adds
			// nothing after the colon.
			MyDebug.Log("current platform : " + platformHelper);
        }
        return platformHelper;
    }
}
