/*
 * Stands in for a scroll list item and forwards most calls to a separate IUIListObject
 * implementation. It keeps its own index, selection and local position, so one implementation can
 * be handed between proxies. A proxy counts as linked only while the implementation's Index
 * matches its own. LinktoImp claims the implementation by running the subclass's OnPrepareItem,
 * pushing the stored position, refreshing the collider and stamping the index. Nearly every member
 * calls through m_UIListObjImp, so SetImplement must give it a non-null implementation first.
 */
using UnityEngine;

public abstract class UIListObjectProxy : IUIListObject
{
	protected IUIListObject m_UIListObjImp;
	protected int m_index;
	protected bool m_selected;
	protected Vector3 m_localPos;

	private Vector2 topLeftEdge;
	private Vector2 bottomRightEdge;

	/// <summary>
	/// Runs first in LinktoImp, before the position and index are pushed, so a subclass can fill
	/// the implementation with this item's content.
	/// </summary>
	protected abstract void OnPrepareItem();

	public int Index
	{
		set { m_index = value; }
		get { return m_index; }
	}

	public bool selected
	{
		set
		{
			m_selected = value;
			// Selecting always writes through, but deselecting writes only when linked, so an
			// implementation now owned by another proxy keeps its selection.
			if (m_selected)
			{
				m_UIListObjImp.selected = value;
			}
			else if(CurrentLinked)
			{
				m_UIListObjImp.selected = value;
			}
		}
		get { return m_selected; }
	}

	public Vector3 localPosition
	{
		set
		{
			m_localPos = value;
			// An unlinked proxy only stores the position; LinktoImp applies it later.
			if (CurrentLinked)
			{
                UpdateImpPos();
			}
		}
		get
		{
			return m_localPos;
		}
	}

	public Vector2 TopLeftEdge
	{
		get { return topLeftEdge; }
	}

	public Vector2 BottomRightEdge
	{
		get { return bottomRightEdge; }
	}

    public void FindOuterEdges()
    {
        // The position is pushed first so the implementation measures its edges at this item's
        // spot; the result is then cached here.
        UpdateImpPos();
		m_UIListObjImp.FindOuterEdges();
        topLeftEdge = m_UIListObjImp.TopLeftEdge;
        bottomRightEdge = m_UIListObjImp.BottomRightEdge;
		
	}

	protected void UpdateImpPos()
	{
		m_UIListObjImp.transform.localPosition = m_localPos;
	}
	
	public void SetImplement(IUIListObject obj)
	{
        if (m_UIListObjImp != obj)
        {
			// Linked status is checked against the old implementation before the swap, and only in
			// that case is the new one claimed at once.
			if (CurrentLinked)
			{
				m_UIListObjImp = obj;
				LinktoImp();
			}
			else
            {
				m_UIListObjImp = obj;
			}
		}
	}

	public IUIListObject GetImplement()
	{
		return m_UIListObjImp;
	}

	public bool IsContainer()
	{
		return m_UIListObjImp.IsContainer();
	}

	public bool Managed
	{
		get { return m_UIListObjImp.Managed; }
	}

	public Rect3D ClippingRect
	{
		get { return m_UIListObjImp.ClippingRect; }
		set { m_UIListObjImp.ClippingRect = value; }
	}

	public bool Clipped
	{
		get { return m_UIListObjImp.Clipped; }
		set { m_UIListObjImp.Clipped = value; }
	}

	public void Unclip()
	{
		m_UIListObjImp.Unclip();
	}

	public void UpdateCollider()
	{
		UpdateImpPos();
		m_UIListObjImp.UpdateCollider();
	}

	public void SetList(UIScrollList c)
	{
		m_UIListObjImp.SetList(c);
	}

	public UIScrollList GetScrollList()
	{
		return m_UIListObjImp.GetScrollList();
	}

	public string Text
	{
		get { return null; }
		set { }
	}

	public SpriteText TextObj
	{
		get { return null; }
	}

	public void Delete()
	{
		
	}

	public Camera RenderCamera
	{
		get { return m_UIListObjImp.RenderCamera; }
		set { m_UIListObjImp.RenderCamera = value; }
	}

	public void Hide(bool tf)
	{
		// Hiding (true) does nothing here; only showing relinks items.
		if (!tf)
		{
			m_UIListObjImp.Hide(tf);

			if (!CurrentLinked)
			{
				LinktoImp();
			}

			// Covers m_index-1 and m_index, and the current index is skipped, so only the
			// preceding item is linked: index 3 checks item 2, index 0 checks none.
			for (int i=m_index-1; i<m_index+1; i++)
			{
				if (i>=0 && i<GetScrollList().Count && i!=m_index)
				{
					IUIListObject obj=GetScrollList().GetItem(i);
					if (obj is UIListObjectProxy)
					{
						UIListObjectProxy proxyObj=(UIListObjectProxy)obj;
						if (!proxyObj.CurrentLinked)
						{
							proxyObj.LinktoImp();
						}
					}
				}
			}
		}
	}

	public bool controlIsEnabled
	{
		get { return m_UIListObjImp.controlIsEnabled; }
		set { m_UIListObjImp.controlIsEnabled = value; }
	}

	public GameObject gameObject
	{
		get { return m_UIListObjImp.gameObject; }
	}

	public Transform transform 
	{
		get { return m_UIListObjImp.transform; }
	}

	public void LinktoImp()
	{
		OnPrepareItem();
		m_UIListObjImp.transform.localPosition = m_localPos;
		m_UIListObjImp.UpdateCollider();
		m_UIListObjImp.Index = m_index;
	}

	public bool CurrentLinked
	{
		get 
		{
			// A null implementation counts as unlinked.
			return (m_UIListObjImp != null && m_UIListObjImp.Index == m_index);
		}
	}

	
}
