/*
 * Moves the transform in a straight line from where it was at init by moveDistance over the given
 * time. Meanwhile it spins 360 degrees per second about all axes. At the end it snaps to the final
 * position and removes only this component, not its GameObject.
 */
using UnityEngine;

class FlyOutHelper : MonoBehaviour
{
    private Vector3 beginPos;
    private Vector3 moveDistance;
    private float life;
    private float age = 0;

    public void init(Vector3 moveDistance, float time)
    {
        this.beginPos = transform.localPosition;
        this.moveDistance = moveDistance;
        life = time;
    }

    // Update is called once per frame
    void Update()
    {
        if (age >= life)
        {
            transform.localPosition = beginPos + moveDistance;
            Destroy(this);
            return;
        }
        transform.localPosition = beginPos + ((age / life) * moveDistance);
        transform.Rotate(Vector3.one * (360 * Time.deltaTime));
        age += Time.deltaTime;
    }
}
