using UnityEngine;

/*
 * need 2 textures and 1 Guitexture. attach one of the textures to the guitexture
 * this script will be in the starting level. it shows the splash screen then loads the game logo.
 */
public class SplashScreen : MonoBehaviour {

	public float Aspect=1.5f;
	public float SizeX=640;
	public float SizeY=960;
	public float StayTime=1;
	public int NextLevel=2;
	private bool debugMode=false;
	private float time;
	
	// Use this for initialization
	void Start () {
		GUITexture gt = GetComponent<GUITexture>();
		if(debugMode)
			Debug.Log(gt.texture.name);
		// The LOGO2 texture is laid out against a 720 by 1280 design size instead of the default
		// 640 by 960.
		if(gt.texture.name=="LOGO2")
		{
			SizeX=720;
			SizeY=1280;
			NextLevel=2;
		}

		// Height over width, e.g. 960 / 640 = 1.5.
		Aspect = SizeY /SizeX;
		if(debugMode)
			Debug.Log("Aspect = "+Aspect);

		setPixelInset();
	}

	void setPixelInset()
	{
		float w=0, h=0;
		float sw=0, sh=0;

		getScreenRect (ref sw, ref sh);

		// Covers the screen, cropping rather than letterboxing. E.g. for a 720x1600 screen with
		// aspect 1.5: w=720 gives h=1080, below 1600, so h=1600 and w≈1067.
		adjustRect(ref w,ref h, sw, sh);

		float texWidth = guiTexture.texture.width;
		float texHeight = guiTexture.texture.height;

		if(debugMode)
		{
			Debug.Log ("texture: w = " + texWidth + " h = " + texHeight);
		}

		// Scales by texture size against the design size, so a texture larger than the design
		// canvas grows in step.
		w = w * texWidth /SizeX;
		h = h * texHeight /SizeY;

		if(debugMode)
		{
			Debug.Log ("final: w = " + w + " h = " + h);
		}

		Rect r = new Rect (-w/2, -h/2, w, h);
		guiTexture.pixelInset = r;
	}
	
	void adjustRect(ref float w, ref float h, float sw, float sh)
	{
		w = sw;
		h = Aspect * w;
		if (h < sh) {
			h = sh;
			w = h / Aspect;
		}
		if(debugMode)
		{
			Debug.Log ("scale to: w = " + w + " h = " + h);
		}
	}

	void getScreenRect(ref float sw, ref float sh)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform ==RuntimePlatform.WindowsPlayer) {
			sw = Screen.width;
			sh = Screen.height;
		} else {
            sw = Screen.currentResolution.width;
			sh = Screen.currentResolution.height;
		}
		
		// Forces portrait orientation by making width the shorter side.
		if (sw > sh) {
			float a=sw;
			sw=sh;
			sh=a;
		}
		if(debugMode)
		{
			Debug.Log ("screen w = " + sw + " h = " + sh);
		}
	}

	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;

		if(time<StayTime)
			return;
		
		gotoNextLevel();
	}

	void gotoNextLevel()
	{
		Application.LoadLevel(NextLevel);
	}
}
