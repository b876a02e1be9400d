/*
 * Base panel for level-up screens. Start lays a black backdrop and a loading background behind the
 * content, and SetLvUpObj adds a texture sprite that drops in. OnReturn closes the panel unless a
 * subclass overrides it.
 */
using UnityEngine;

public class UpgradeBase : MyPanelBase
{
    public UpgradeBase()
    {
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, 0f, 20f), 1f);
        Goblin.CreateSimple(this.transform, new Vector3(0f, -3.684012f, 5f), "CommonBg/LoadingUIBG", null, GBE_Anchor.MiddleCenter);
    }

    protected virtual void OnReturn()
    {
        this.DestroySelf();
    }

    public void SetLvUpObj(string texturePath)
    {
        AsyncTextureSprite SpriteBone = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 67.5f, -2f), texturePath);
        Vector3 JLPos = SpriteBone.gameObject.transform.position;
        SpriteBone.gameObject.transform.localScale = Vector3.one;
        // MoveFrom starts the sprite 20 units below its position and eases it back with a bounce
        // over one second.
        iTween.MoveFrom(SpriteBone.gameObject, iTween.Hash("y", JLPos.y - 20, "time", 1, "easeType", iTween.EaseType.easeOutBounce));
    }
}
