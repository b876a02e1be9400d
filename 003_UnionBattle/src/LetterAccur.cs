/*
 * Waits Delta seconds, then creates the TexPath sprite once and chains its effects through iTween
 * callbacks to CreateMip on this GameObject. The sprite first shrinks from double scale and gets a
 * MipBigToNone pulse, then moves to EndPos and gets another pulse. The second pulse is handed an
 * action that destroys this component.
 */
using UnityEngine;

public class LetterAccur : MonoBehaviour
{
    private Goblin gb;
    public Vector3 EndPos;
    public float Delta;
    public string TexPath;
    private float time;
    private bool m_Update;

	// Update is called once per frame
	void Update ()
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
        // m_Update lets creation happen on a single frame; every later frame returns early.
        m_Update = true;

        gb = Goblin.CreateSimple(transform, Vector3.zero, TexPath);
        if (gb == null)
        {
            Destroy(this);
            return;
        }

        System.Action act = delegate() { Destroy(this); };
        System.Action act2 = delegate()
        {
            iTween.MoveTo(gb.gameObject, iTween.Hash("x", EndPos.x, "y",
                 EndPos.y, "time", 0.2f, "onComplete", "CreateMip", "onCompleteTarget",
                 gameObject, "onCompleteParams", act,"easetype", iTween.EaseType.easeInCirc));
        };

        iTween.ScaleFrom(gb.gameObject, iTween.Hash("x", 2, "y", 2, "time", 0.2f, "onComplete", "CreateMip",
            "onCompleteTarget", gameObject, "onCompleteParams", act2, "easetype", iTween.EaseType.easeInExpo));
	}

    /// <summary>
    /// iTween calls this on completion with onCompleteParams as act, which becomes the pulse's end
    /// action and carries the chain forward.
    /// </summary>
    void CreateMip(System.Action act)
    {
        MipBigToNone mipBto = gb.gameObject.AddComponent<MipBigToNone>();
        mipBto.mipNum = 1;
        mipBto.endScale = 1.3f;
        mipBto.time = 0.3f;
        mipBto.EndAct = act;
    }
}
