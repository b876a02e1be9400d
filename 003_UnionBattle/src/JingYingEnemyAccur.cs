/*
 * Flies a new sprite from startPos to endPos along a parabola while it grows from zero size, then
 * snaps it to endPos and removes this component.
 */
using UnityEngine;

public class JingYingEnemyAccur : MonoBehaviour {

    private float delayTime = 0f;
    private float time = 0.5f;

    private Vector3 startPos;
    private Vector3 endPos;
    private Vector3 endScale = new Vector3(0.623f, 0.623f, 1f);

    private Goblin image;

    private float k;
    private float u;
    private float speed_X;

    /// <summary>
    /// Equal x values are nudged apart so that neither the division in CalculateK nor the
    /// horizontal speed is zero.
    /// </summary>
    public void SetData(Transform parent, string texPath, Vector3 startPos, Vector3 endPos, Vector3 endScale, float delayTime = 0) {
        if (endPos.x == startPos.x) {
            endPos.x += 0.00001f;
        }
        this.startPos = startPos;
        this.endPos = endPos;
        this.delayTime = delayTime;

        image = Goblin.CreateSimple(parent, new Vector3(startPos.x, startPos.y, endPos.z), texPath);
        image.transform.localScale = new Vector3(0f, 0f, 1f);
        iTween.ScaleTo(image.gameObject, iTween.Hash("x", endScale.x, "y", endScale.y, "EaseType", iTween.EaseType.easeInExpo, "time", time, "delay", delayTime));

        speed_X = (endPos.x - startPos.x) / time;
        k = CalculateK();
        u = startPos.x;
    }

    void Update() {
        delayTime -= Time.deltaTime;
        if (delayTime > 0) {
            return;
        }

        float s = speed_X * Time.deltaTime;
        float wy = 2 * k * s;

        // The y step 2k(x − u)·dx, with x read before the move, traces y = startY + k(x −
        // startX)², whose vertex is at the start. For example, start (0,0) and end (2,1) give k
        // 0.25 and a speed of 4 per second, and a 0.04 step at x = 1 adds 0.02.
        image.transform.localPosition += new Vector3(speed_X * Time.deltaTime, wy * (image.transform.localPosition.x - u));
        if ((speed_X > 0 && image.transform.localPosition.x > endPos.x) || (speed_X < 0 && image.transform.localPosition.x < endPos.x)) {
            image.transform.localPosition = endPos;
            Destroy(this);
        }
    }

    private float CalculateK() {
        return (endPos.y - startPos.y) / Mathf.Pow(endPos.x - startPos.x, 2);
    }


}
