/*
 * Moves the object up and down along local Y around its Start position, using a sine of real time
 * scaled by speed and moveDistance. Init can override these values.
 */
using UnityEngine;

class ArrowAutoMove : MonoBehaviour
{
    public void Init(float moveDistance = 3, float speed = 5, bool guide = false)
    {
        this.moveDistance = moveDistance;
        this.speed = speed;
        this.guide = guide;
    }

    private float moveDistance = 3;
    private float speed = 5;
    private bool guide = false;
    Vector3 StartPos;
    void Start()
    {
        StartPos = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // With guide on, the sine swing gets a fixed upward offset of 4 units. For example,
        // moveDistance 3 ranges from 1 to 7 above StartPos instead of -3 to 3.
        if (guide)
            transform.localPosition = StartPos + Vector3.up * (Mathf.Sin(Time.realtimeSinceStartup * speed)) * moveDistance + Vector3.up * .4f *10;
        else  transform.localPosition = StartPos + Vector3.up * (Mathf.Sin(Time.realtimeSinceStartup * speed)) * moveDistance;
    }
}
