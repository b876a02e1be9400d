/*
 * Moves the transform in a straight line from where it was at init by moveDistance over the given
 * time, then snaps to the end and removes only this component. While IsStop is set, age does not
 * advance, so the move resumes from where it paused.
 */
using UnityEngine;

class MoveHelper : MonoBehaviour
{
	private Vector3 beginPos;
	private Vector3 moveDistance;
	private float life;
	private bool isStop;
	private float age = 0;

    public bool IsStop
    {
        set { isStop = value; }
    }

	public void init(Vector3 moveDistance, float time){
		this.beginPos = this.transform.localPosition;
		this.moveDistance = moveDistance;
		life = time;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isStop)
            return;
		if(age >= life){
			this.transform.localPosition = beginPos + moveDistance;
			Destroy(this);
			return;
		}
		this.transform.localPosition = beginPos + ((age/life) * moveDistance);
		age += Time.deltaTime;
	}

}
