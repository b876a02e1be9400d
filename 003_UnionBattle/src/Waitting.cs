/*
 * Global blocking overlay shown while any registered IWaitting object reports a wait. Awake
 * records the single instance and registers the WebRequestManager. Every frame, Update takes the
 * largest positive wait time and enables the input-blocking collider while one exists. Above 0.1
 * seconds it also shows the countdown, the stepped spinner, the background and a dimming layer.
 * Other objects join and leave through AddWaittingObject and RemoveWaittingObject.
 */
using System.Collections.Generic;
using UnityEngine;

public class Waitting : UIPanel
{
    static public Waitting instance = null;
    BoxCollider bc;

    AsyncTextureSprite bgTexture;
    AsyncTextureSprite rotateTexture;
    ImageButton Bg;
    SpriteText spriteText;

    ImageButton black;


    //----Method----

    public void Awake()
    {
        // A second Waitting would trip this assert, because instance is never cleared here.
        MyDebug.Assert(instance == null, "Assert error!");
        instance = this;
        AddWaittingObject(WebRequestManager.getInstance());
    }

    public override void Start()
    {
        base.Start();
        name = "Waitting";
        bc = gameObject.AddComponent<BoxCollider>();
        bc.isTrigger = false;
        bc.size = new Vector3(300, 500, 0);

        bgTexture = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 0, -1), "blackwhite/white", null);
        bgTexture.transform.localScale = Vector3.one * 1.5f;
        bgTexture.Hide(true);
        bgTexture.setColor(new Color(1, 1, 1, 0), 0);

        rotateTexture = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 0, -5), "CommonBtnUI/loading_ios", null);
        spriteText = ComUICtrl.CreatText(bgTexture.gameObject, Vector3.back * 3, "WaitTime", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        spriteText.transform.localScale = Vector3.zero;

        Bg = ComUICtrl.CreatBlackBg(gameObject, Vector3.back * 3, 20f, 30f, 0f, false);

        rotateTexture.Hide(true);
    }

    void Update()
    {
        float? maxTime = null;
        foreach (var item in mAllWaitObj)
        {
            float? waitTime = item.getWaitTime();
            // A null, zero or negative wait time never replaces a null maximum. maxTime stays null
            // unless some object reports a positive time.
            if ((waitTime ?? 0) > (maxTime ?? 0))
                maxTime = waitTime;
        }
        bc.enabled = maxTime != null;
        if (maxTime != null)
        {
            if (maxTime != null && maxTime > 0.1f)
            {
                // Shows whole seconds rounded up by truncating maxTime + 1. For example, 2.3 shows
                // 3.
                spriteText.Text = string.Empty + (int)(maxTime + 1);
                bgTexture.Hide(false);
                rotateTexture.Hide(false);
                Bg.Hide(false);

                float roundTime = 1.2f;
                float step = 1 / 12f;
                // Takes the fractional part of elapsed time over a 1.2-second cycle and snaps it
                // to twelfths. The spinner then turns in discrete 60-degree ticks (percent × 360 ×
                // 2). For example, at 3.0 seconds the fraction is 0.5, giving 360 degrees.
                float percent = Time.realtimeSinceStartup / roundTime - (int)((Time.realtimeSinceStartup / roundTime));
                percent = (int)(percent / step) * step;
                rotateTexture.transform.localEulerAngles = Vector3.back * (percent * 360) * -2f;

                // The dimming layer is created once per visible period. After Destroy, Unity's
                // overloaded null check treats the field as null, so the layer is rebuilt next
                // time.
                if (this.black == null)
                {
                    this.black = ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);
                }
            }
            else
            {
                spriteText.Text = string.Empty;
                bgTexture.Hide(true);
                rotateTexture.Hide(true);
                Bg.Hide(true);
                if (black != null)
                {
                    GameObject.Destroy(black.gameObject);
                }
            }
        }
        else
        {
            spriteText.Text = string.Empty;
            bgTexture.Hide(true);
            rotateTexture.Hide(true);
            Bg.Hide(true);
            if (black != null)
            {
                GameObject.Destroy(black.gameObject);
            }
        }
    }

    //增删IWaitting列表
    public void AddWaittingObject(IWaitting obj)
    {
        mAllWaitObj.Add(obj);
    }

    public void RemoveWaittingObject(IWaitting obj)
    {
        // Removes every occurrence, so repeated Adds of the same object are all dropped by one
        // call.
        mAllWaitObj.RemoveAll(x => x == obj);
    }

    /// <summary>
    /// Set by the field initializer before Awake runs, so the registration in Awake has a list to
    /// add to.
    /// </summary>
    List<IWaitting> mAllWaitObj = new List<IWaitting>();

}
