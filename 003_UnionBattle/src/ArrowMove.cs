/*
 * Spawns two copies of one sprite Distance apart and turns the left one 180 degrees so it points
 * the other way. The left copy is driven horizontally by MoveUpDown, and each frame the right copy
 * mirrors its local position across x, so the pair sways in opposite directions.
 */
using UnityEngine;

public class ArrowMove : MonoBehaviour 
{
    private Goblin _leftArrow;
    private Goblin _rightArrow;
    public float Distance;
    public string TexPath;
    // Use this for initialization
	void Start () 
    {
        _leftArrow = Goblin.CreateSimple(transform, new Vector3(-Distance / 2.0f, 0,0), TexPath, null, GBE_Anchor.MiddleCenter);
        _rightArrow = Goblin.CreateSimple(transform, new Vector3(Distance / 2.0f, 0, 0), TexPath, null, GBE_Anchor.MiddleCenter);
        _leftArrow.transform.Rotate(0, 0, 180);
        MoveUpDown mud = _leftArrow.gameObject.AddComponent<MoveUpDown>();
        mud.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
        mud.BeStart = true;
	}

    // Update is called once per frame
    void Update()
    {
        Vector3 v = _leftArrow.transform.localPosition;
        v.x = -v.x;
        _rightArrow.transform.localPosition = v;
    }
}
