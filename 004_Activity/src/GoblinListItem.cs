/*
 * Holds per-entry state for an item in a UIScrollList: its index, selection flag, owning list and
 * clipping rectangle. Most other members return fixed values or do nothing, and only Hide changes
 * the scene.
 */
using System;
using UnityEngine;

public class GoblinListItem : Goblin
{
	protected int m_index;
	protected bool m_selected;
	protected UIScrollList list;
	protected Rect3D clippingRect;

	public int Index
	{
		get
		{
			return this.m_index;
		}
		set
		{
			this.m_index = value;
		}
	}

	public bool selected
	{
		get
		{
			return this.m_selected;
		}
		set
		{
			this.m_selected = value;
		}
	}

	/// <summary>
	/// The list stored here is the one GetScrollList hands back.
	/// </summary>
	public void SetList(UIScrollList c)
	{
		this.list = c;
	}

	public UIScrollList GetScrollList()
	{
		return this.list;
	}

	public Rect3D ClippingRect
	{
		get
		{
			return this.clippingRect;
		}
		set
		{
			this.clippingRect = value;
		}
	}

	public bool Clipped
	{
		get;
		set;
	}

	public void Unclip ()
	{
	}

	public bool IsContainer()
	{
		return false;
	}

	public bool Managed
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Reads always yield null, and the setter discards the value.
	/// </summary>
	public string Text
	{
		get
		{
			return null;
		}
		set
		{
		}
	}

	public SpriteText TextObj
	{
		get
		{
			return null;
		}
	}

	public void FindOuterEdges ()
	{
	}

	public void UpdateCollider()
	{
	}

	public void Delete ()
	{
	}
	
	public Camera RenderCamera
	{
		get;
		set;
	}

	/// <summary>
	/// Inverts the flag, so Hide(true) deactivates the GameObject and Hide(false) reactivates it.
	/// </summary>
	public void Hide (bool tf)
	{
		gameObject.SetActive(!tf);
	}

	public bool controlIsEnabled
	{
		get;
		set;
	}
}
