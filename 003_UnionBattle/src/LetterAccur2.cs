/*
 * After Delta seconds, creates the TexPath sprite at 2.5 scale and runs a chain driven by iTween
 * onComplete messages. It scales from 6, then ScaleToScale pulses it and scales it to 2. Finally
 * ScaleToMove moves it to EndPos and pulses again, passing an action that invokes EndAct and
 * destroys this component. Texture exposes the sprite.
 */
using UnityEngine;

public class LetterAccur2 : MonoBehaviour
{
    private Goblin gb;
    public Vector3 EndPos;
    public float Delta;
    public string TexPath;
    public System.Action EndAct;
    private float time;
    private bool m_Update;

    public Goblin Texture
    {
        get { return gb; }
    }

    /// <summary>
    /// End scale for the next MipBigToNone pulse: the first pulse uses 1.3, and CreateMip lowers it
    /// to 1.2 for every later pulse.
    /// </summary>
    private float scale = 1.3f;

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time < Delta)
        {
            return;
        }

        if (m_Update)
        {
            return;
        }
        m_Update = true;

        gb = Goblin.CreateSimple(transform, Vector3.zero, TexPath, null, GBE_Anchor.MiddleCenter);
        gb.transform.localScale = new Vector3(2.5f, 2.5f, 1);
        if (gb == null)
        {
            Destroy(this);
            return;
        }
        iTween.ScaleFrom(gb.gameObject, iTween.Hash("x", 6f, "y", 6f, "time", 0.1f, "onComplete", "ScaleToScale", "onCompleteTarget", gameObject, "easetype", iTween.EaseType.easeInExpo));
    }

    void CreateMip(System.Action act)
    {
        MipBigToNone mipBto = gb.gameObject.AddComponent<MipBigToNone>();
        mipBto.mipNum = 1;
        mipBto.endScale = scale;
        mipBto.time = 0.3f;
        scale = 1.2f;
        mipBto.EndAct = act;
    }

    void ScaleToScale()
    {
        // Passing null gives this first pulse no end action, so the chain continues only through
        // the ScaleTo callback.
        CreateMip(null);
        iTween.ScaleTo(gb.gameObject, iTween.Hash("x", 2f, "y", 2f, "time", 0.2f, "onComplete", "ScaleToMove", "onCompleteTarget", gameObject, "easetype", iTween.EaseType.easeInExpo));
    }

    void ScaleToMove()
    {
        System.Action act = delegate()
        {
            if (EndAct != null)
            {
                EndAct();
            }
            Destroy(this);
        };
        iTween.MoveTo(gb.gameObject, iTween.Hash("x", EndPos.x, "y",
                EndPos.y, "time", 0.05f, "onComplete", "CreateMip", "onCompleteTarget",
                gameObject, "onCompleteParams", act, "easetype", iTween.EaseType.easeInCirc));
    }

    void wo()
    {
        if (EndAct != null)
        {
            EndAct();
        }
        
        Destroy(this);
    }
}
