/*
 * Draws one dot of the pattern lock as three stacked Goblin layers: a base, a highlight (plat) and
 * a direction arrow, the last two hidden until Select or DirectTo shows them. DirectTo turns the
 * whole dot, so the arrow, placed 10 units above the centre, swings round to point at the next
 * dot. Reset hides both layers, zeroes the rotation and puts back the green textures that SetWrong
 * swaps for red.
 */
using UnityEngine;

public class NineDotDot : MonoBehaviour
{
    private NineDotDir dir;

    private Goblin plat;
    private Goblin arrow;

	// Use this for initialization
	void Start () 
    {
        // Start must run before any other method here, since plat and arrow stay null until it
        // does; z values -1 and -2 stack the layers in front of the base.
        Goblin.CreateSimple(transform, new Vector3(0, 0, 0), "locker/lock_pattern_btn_default");
        plat = Goblin.CreateSimple(transform, new Vector3(0, 0, -1), "locker/lock_pattern_point_area_green");
        arrow = Goblin.CreateSimple(transform, new Vector3(0, 10, -2), "locker/lock_pattern_direction_green_up");
        plat.gameObject.SetActive(false);
        arrow.gameObject.SetActive(false);
	}

    public void Select()
    {
        plat.gameObject.SetActive(true);
    }

    public void DirectTo()
    {
        arrow.gameObject.SetActive(true);
    }

    public void DirectTo(NineDotDir dir)
    {
        arrow.gameObject.SetActive(true);

        // Rotate adds to the current angle, so a single call per gesture relies on Reset zeroing
        // it in between; positive z turns counter-clockwise, so Left is 90 and TopRight -45. None
        // matches no branch and leaves the arrow pointing up.
        if (dir == NineDotDir.BottomLeft)
        {
            this.transform.Rotate(0, 0, 135);
        }
        else if (dir == NineDotDir.Bottom)
        {
            this.transform.Rotate(0, 0, 180);
        }
        else if (dir == NineDotDir.BottomRight)
        {
            this.transform.Rotate(0, 0, -135);
        }
        else if (dir == NineDotDir.Left)
        {
            this.transform.Rotate(0, 0, 90);
        }
        else if (dir == NineDotDir.Right)
        {
            this.transform.Rotate(0, 0, -90);
        }
        else if (dir == NineDotDir.TopLeft)
        {
            this.transform.Rotate(0, 0, 45);
        }
        else if (dir == NineDotDir.Top)
        {
            this.transform.Rotate(0, 0, 0);
        }
        else if (dir == NineDotDir.TopRight)
        {
            this.transform.Rotate(0, 0, -45);
        }
    }

    void Update()
    {
    }

    public void Reset()
    {
        plat.gameObject.SetActive(false);
        arrow.gameObject.SetActive(false);
        this.transform.eulerAngles = Vector3.zero;
        plat.SetCellTexture("locker/lock_pattern_point_area_green");
        arrow.SetCellTexture("locker/lock_pattern_direction_green_up");
    }

    public void SetWrong()
    {
        plat.SetCellTexture("locker/lock_pattern_point_area_red");
        arrow.SetCellTexture("locker/lock_pattern_direction_red_up");
    }
}
