/*
 * Shows a loading screen with a progress bar and an optional animated prefab for each act. Start
 * builds the bar only when needProBar is set. SetData changes only the stored rectangle and label,
 * and Update pushes the rectangle to the bar each frame, so the new width shows on the next frame.
 */
using UnityEngine;

// 加载Asset, Scene时显示界面
class DownloadPanel : MyPanelBase
{
	private Goblin proBar;
	private SpriteText percent;
	private static string[] m_actNameArray = { "xuzhang", "zhaomu", "juexing", "boss", "tongyi" };
	private Goblin[] stars = new Goblin[5];
	public int delta;
	public bool isStop;
	// 进度条统一高度
	private Rect srcRect = new Rect(0, 0, 0, 79);
	public bool needProBar = true;
	public int actDelay = 5;

	private int cnt;

	private GameObject m_curObj;
	private Animation m_curAnim;
	private int m_curActId;

	public void SetData(float percent, string output)
	{
		// The clamp keeps the width at about 42 or more; for example, 0.5 gives 42 + 178 = 220,
		// and 1 gives 398.
		percent = Mathf.Max(0.00001f, percent);
		srcRect.width = 42 + 356 * percent;

		if (this.percent != null)
			this.percent.Text = output;
	}

	public override void Start()
	{
		base.Start();
		if (needProBar)
		{
			Goblin subProBar = Goblin.CreateSimple(transform, new Vector3(4.967458f, -74.83725f, -400f), "DownLoad/jindu1");
			proBar = Goblin.CreateSimple(subProBar.transform, Vector3.back, "DownLoad/jindu");
			percent = ComUICtrl.CreatText(proBar.gameObject, new Vector3(-3.311638f, -0.3336945f, -100f), "Percent", string.Empty, Color.white);
			proBar.SetCellUVRect(srcRect);
		}
	}

	private void PlayAct(int actId)
	{
		// Asking for the current act again does nothing; otherwise the old prefab is destroyed
		// first. Ids wrap over the five names, so id 7 picks index 2.
		if (m_curActId == actId)
			return;
		if (m_curObj != null)
		{
			Destroy(m_curObj);
			m_curObj = null;
		}
		ResetStars(actId % m_actNameArray.Length);
		string objName = m_actNameArray[actId % m_actNameArray.Length];
		Object prefab = AssetBundleLoader.GetAsset<GameObject>("download/" + objName, objName);
		GameObject go = Instantiate(prefab) as GameObject;
		go.transform.parent = transform;
		go.transform.localPosition = new Vector3(0, -25f, -50);
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		m_curAnim = go.GetComponent<Animation>();
		// The last name in the list plays at half speed, and every other name at double speed.
		foreach (AnimationState ani in m_curAnim)
		{
			if (m_actNameArray[actId % m_actNameArray.Length] == "tongyi")
			{
				ani.speed = 0.5f;
			}
			else
			{
				ani.speed = 2.0f;
			}
		}
		m_curObj = go;
		m_curActId = actId;
	}

	protected override void Update()
	{
		base.Update();
		if (needProBar)
			proBar.SetCellUVRect(srcRect);
	}

	private void ResetStars(int index)
	{
		if (stars == null) return;
		// Indexes outside the star array are ignored.
		if (index < 0 || index + 1 > stars.Length) return;
		for (int i = 0; i < stars.Length; i++)
		{
			if (i == index)
			{
				stars[i].SetCellColor(Color.yellow);
				stars[i].transform.localScale = Vector3.one;
			}
			else
			{
				stars[i].SetCellColor(Color.gray);
				stars[i].transform.localScale = Vector3.one;
			}
		}
	}
}
