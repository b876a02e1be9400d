/*
 * Animates a texture laid out as an in_gridX by in_gridY cell grid by changing the material's
 * texture scale and offset. It advances one cell every 1/in_framePerSec seconds. After
 * in_parternNum cells it either destroys its object or restarts.
 */
using UnityEngine;

public class SpriteManager : MonoBehaviour
{
	public bool AutoDelete;

	public int in_framePerSec;

	public int in_parternNum;

	public int in_gridX;

	public int in_gridY;

	private float f_timePercent;

	private float f_nextTime;

	private float f_gridX;

	private float f_gridY;

	private int in_curFrame;
	
	public void Start()
	{
		this.f_timePercent = 1f / (float)this.in_framePerSec;
		this.f_nextTime = this.f_timePercent;
		this.f_gridX = 1f / (float)this.in_gridX;
		this.f_gridY = 1f / (float)this.in_gridY;
		this.in_curFrame = 0;
	}
	
	public void Update()
	{
		if (Time.time > this.f_nextTime)
		{
			// Each next step is scheduled from the current time, so a slow frame delays later
			// steps rather than skipping cells.
			this.f_nextTime = Time.time + this.f_timePercent;
			this.in_curFrame++;
			if (this.in_curFrame >= this.in_parternNum)
			{
				if (this.AutoDelete)
				{
					UnityEngine.Object.Destroy(base.gameObject);
				}
				else
				{
					this.in_curFrame = 0;
				}
			}
		}
		base.renderer.material.mainTextureScale = new Vector2(this.f_gridX, this.f_gridY);
		// Rows count from the top because texture V rises upward. Example with a 4x2 grid on frame
		// 5: x = 1 * 0.25 = 0.25 and y = (2 - 1 - 1) * 0.5 = 0, which is the second cell of the
		// bottom row.
		base.renderer.material.mainTextureOffset = new Vector2((float)(this.in_curFrame % this.in_gridX) * this.f_gridX, (float)(this.in_gridY - this.in_curFrame / this.in_gridX - 1) * this.f_gridY);
	}
}
