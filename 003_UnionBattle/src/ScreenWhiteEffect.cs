/*
 * Flashes a white overlay that fades out. Start creates a white sprite at alpha orgColorA and a
 * fully transparent image button of the same size in front of the main camera. It then tweens the
 * sprite's alpha to 0 over runTime, after delayTime, and finally calls DestroyObj. SetData or
 * SetTime must be called before Start runs, since Start reads the fields once.
 */
using UnityEngine;

public class ScreenWhiteEffect : MonoBehaviour
{
    private GameObject parentObj = null;
    private float runTime = 0.3f;
    private float width = 300;
    private float height = 300;
    private Vector3? pos = null;
    private bool isDestroy = true;
    private float delayTime;
    private float orgColorA = 0.5f;
    private AsyncTextureSprite whiteObj = null;
    private ImageButton whiteBG = null;


	// Use this for initialization
	void Start () {
        if (parentObj == null)
        {
            parentObj = gameObject;
        }
        pos = pos ?? Camera.mainCamera.transform.position;
        whiteObj = ComUICtrl.CreateAsyncTextureSprite(parentObj, Camera.mainCamera.transform.position + new Vector3(0, 0, 1), "MainPageInfo/White_BG");
        whiteObj.transform.localScale = new Vector3(width, height, 1);
        whiteObj.setColor(new Color(1, 1, 1, orgColorA), 0);

        whiteBG = ComUICtrl.CreateImageButton(parentObj, Camera.mainCamera.transform.position + new Vector3(0, 0, 1), "MainPageInfo/White_BG", null, string.Empty);
        whiteBG.transform.localScale = new Vector3(width, height, 1);
        whiteBG.setColor(new Vector4(0, 0, 0, 0));

        // When the fade ends, iTween calls DestroyObj by name on this component's GameObject, so
        // the method name must not change.
        iTween.ColorTo(whiteObj.gameObject, iTween.Hash("a",0,"time",runTime,"EaseType","easeInOutSine", "onComplete", "DestroyObj", "onCompleteTarget", gameObject, "delay", delayTime));
	}

    void DestroyObj()
    {
        // With isDestroy false, the sprite, the button and this object all stay after the fade.
        if (isDestroy)
        {
            if (whiteObj != null)
            {
                Destroy(whiteObj.gameObject);
            }
            if (whiteBG != null)
            {
                Destroy(whiteBG.gameObject);
            }
            Destroy(gameObject);
        }
    }

    public void SetTime(float runTime)
    {
        this.runTime = runTime;
    }

    /// <summary>
    /// Must run before Start; parentObj null falls back to this GameObject, and orgColorA defaults
    /// to half opacity.
    /// </summary>
    public void SetData(GameObject parentObj,float runTime,float width,float height,Vector3 pos, bool isDestroy, float delayTime, float orgColorA = 0.5f)
    {
        this.parentObj = parentObj;
        this.runTime = runTime;
        this.width = width;
        this.height = height;
        this.pos = pos;
        this.isDestroy = isDestroy;
        this.delayTime = delayTime;
        this.orgColorA = orgColorA;
    }

}
