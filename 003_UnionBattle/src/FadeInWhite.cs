/*
 * Overlays a stretched white sprite whose alpha rises from 0 to 1 over fadeinCountMax + 1 frames
 * (16 by default), then destroys its own GameObject.
 */
using UnityEngine;

public class FadeInWhite : MonoBehaviour
{
  private Goblin fadein;

  void Start()
  {
	fadein = Goblin.CreateSimple(transform, new Vector3(0f, 0f, -50f), 
		Globle.PATH_BLACK_WHITE + "white", null, GBE_Anchor.MiddleCenter);
	fadein.transform.localScale = new Vector3(100, 150, 1f);
    //创建黑白窗体
  }
  void Update()
  {
    if (fadeinCount >= 0)
    {
      float temp = (float)fadeinCount / fadeinCountMax;
      fadein.SetCellColor(new Color(1f, 1f, 1f, temp));
      fadeinCount++;
      if (fadeinCount > fadeinCountMax)
      {
        fadeinCount = -1;
        Destroy(gameObject);
      }
    }
  }
  private int fadeinCount;
  public int fadeinCountMax = 15;
	
}
