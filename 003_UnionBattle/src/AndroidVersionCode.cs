/// <summary>
/// Android API levels as returned by GetOSVersion; compare that value against these constants.
/// </summary>
public static class AndroidVersionCode{
	/// <summary>
	/// Value used for a platform still in development, above every released level.
	/// </summary>
	public static int CUR_DEVELOPMENT=10000;
	public static int BASE=1;
	public static int BASE_1_1=2;
	public static int CUPCAKE=3;

	/** Donut is the code name for Android 1.6 */
	public static int DONUT=4;

	/** Eclair is the code name for Android 2.0 */
	public static int ECLAIR=5;
	public static int ECLAIR_0_1=6;
	public static int ECLAIR_MR1=7;
	public static int FROYO=8;
	public static int GINGERBREAD=9;
	public static int GINGERBREAD_MR1=10;
	public static int HONEYCOMB=11;
	public static int HONEYCOMB_MR1=12;
	public static int HONEYCOMB_MR2=13;
	public static int ICE_CREAM_SANDWICH=14;
	public static int ICE_CREAM_SANDWICH_MR1=15;
	public static int JELLY_BEAN=16;
	public static int JELLY_BEAN_MR1=17;
}
