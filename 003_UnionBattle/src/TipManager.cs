/// <summary>
/// Registers itself as the static instance on Start. Each frame, when exactly two Tip children
/// exist, it destroys the first one found, leaving one tip.
/// </summary>
public class TipManager : UIPanel
{
	public static TipManager instance = null;

	public override void Start()
	{
		base.Start();
		TipManager.instance = this;
	}
	
	protected void Update()
	{
		Tip[] componentsInChildren = base.GetComponentsInChildren<Tip>();
		if (componentsInChildren.Length == 2)
		{
			for (int i = 0; i < componentsInChildren.Length - 1; i++)
			{
				if (componentsInChildren[i] != null)
				{
					UnityEngine.Object.Destroy(componentsInChildren[i].gameObject);
				}
			}
		}
	}

}
