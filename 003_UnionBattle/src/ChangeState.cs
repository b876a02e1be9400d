/*
 * Alternates a StateButton on the same object between states 1 and 4, calling SetButtonState every
 * 0.4 seconds and starting with state 1.
 */
using UnityEngine;

public class ChangeState : MonoBehaviour {
    private int curState = 1;
    private float time;
    private float timeMax = 0.4f;
    private StateButton stateButton;

    // Use this for initialization
    void Start () {
        stateButton = GetComponent<StateButton>();
        time = timeMax;
        // Without a StateButton to drive, the component removes itself.
        if (stateButton == null) {
            Destroy(this);
        }
    }
	
	// Update is called once per frame
	void Update () {
        time -= Time.deltaTime;
        if (time < 0) {
            stateButton.SetButtonState(curState, 0);
            curState = curState == 1 ? 4 : 1;
            time = timeMax;
        }
    }
}
