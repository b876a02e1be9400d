// Stand-in for the sprite-text UI plug-in (EZ GUI style): scroll lists and their items. Items keep their order and positions; nothing is drawn or clipped.
using System;
using System.Collections.Generic;
using UnityEngine;

// An entry of a UIScrollList.
public interface IUIListObject
{
	int Index { get; set; }
	bool selected { get; set; }
	Vector3 localPosition { get; set; }
	Vector2 TopLeftEdge { get; }
	Vector2 BottomRightEdge { get; }
	void FindOuterEdges();
	bool IsContainer();
	bool Managed { get; }
	Rect3D ClippingRect { get; set; }
	bool Clipped { get; set; }
	void Unclip();
	void UpdateCollider();
	void SetList(UIScrollList c);
	UIScrollList GetScrollList();
	Camera RenderCamera { get; set; }
	void Hide(bool tf);
	bool controlIsEnabled { get; set; }
	GameObject gameObject { get; }
	Transform transform { get; }
}

// A list entry made of the controls below it. Start runs once and then Start2.
public class UIListItemContainer : ControlBase, IUIListObject, IUIContainer
{
	protected int index;
	protected bool m_selected;
	protected bool m_started;
	protected UIScrollList m_list;
	protected Rect3D m_clippingRect;
	protected bool m_clipped;
	protected Vector2 m_topLeftEdge;
	protected Vector2 m_bottomRightEdge;
	protected bool m_hidden;

	protected virtual void Awake() { }

	// Start runs aAwake (the item builds its controls) and then Start2, once; the list then lays
	// its items out again with this item's size.
	public virtual void Start()
	{
		if (m_started) return;
		m_started = true;
		aAwake();
		Start2();
		if (m_list != null && m_list.Contains(this)) m_list.PositionItems();
	}

	public virtual void aAwake() { }

	public virtual void Start2()
	{
		FindOuterEdges();
	}

	public virtual void OnEnable() { }

	public int Index
	{
		get { return index; }
		set { index = value; }
	}

	public bool selected
	{
		get { return m_selected; }
		set { m_selected = value; }
	}

	public Vector3 localPosition
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	public Vector2 TopLeftEdge { get { return m_topLeftEdge; } }
	public Vector2 BottomRightEdge { get { return m_bottomRightEdge; } }

	// The outer edges of the controls and texts below, in this item's local units.
	public void FindOuterEdges()
	{
		bool any = false;
		float xMin = 0f, xMax = 0f, yMin = 0f, yMax = 0f;
		foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>(true))
		{
			Vector3 p = transform.InverseTransformPoint(s.transform.position);
			Vector3 sc = ScaleBelow(s.transform);
			float hw = s.width * 0.5f * sc.x, hh = s.height * 0.5f * sc.y;
			Grow(ref any, ref xMin, ref xMax, ref yMin, ref yMax, p.x - hw, p.x + hw, p.y - hh, p.y + hh);
		}
		foreach (SpriteText t in GetComponentsInChildren<SpriteText>(true))
		{
			if (string.IsNullOrEmpty(t.Text)) continue;
			Vector3 p = transform.InverseTransformPoint(t.transform.position);
			Vector3 sc = ScaleBelow(t.transform);
			Vector2 b = new Vector2(t.boundary.x * sc.x, t.boundary.y * sc.y);
			float left = p.x, top = p.y;
			string a = t.Anchor.ToString();
			if (a.EndsWith("Center")) left -= b.x / 2f; else if (a.EndsWith("Right")) left -= b.x;
			if (a.StartsWith("Middle")) top += b.y / 2f; else if (a.StartsWith("Lower")) top += b.y;
			Grow(ref any, ref xMin, ref xMax, ref yMin, ref yMax, left, left + b.x, top - b.y, top);
		}
		m_topLeftEdge = new Vector2(xMin, yMax);
		m_bottomRightEdge = new Vector2(xMax, yMin);
	}

	// The scale of t relative to this item.
	Vector3 ScaleBelow(Transform t)
	{
		Vector3 sc = Vector3.one;
		for (; t != null && t != transform; t = t.parent) sc = Vector3.Scale(sc, t.localScale);
		return sc;
	}

	static void Grow(ref bool any, ref float xMin, ref float xMax, ref float yMin, ref float yMax, float x0, float x1, float y0, float y1)
	{
		if (!any) { xMin = x0; xMax = x1; yMin = y0; yMax = y1; any = true; return; }
		xMin = Math.Min(xMin, x0); xMax = Math.Max(xMax, x1);
		yMin = Math.Min(yMin, y0); yMax = Math.Max(yMax, y1);
	}

	public bool IsContainer() { return true; }

	public bool Managed { get { return false; } }

	public Rect3D ClippingRect
	{
		get { return m_clippingRect; }
		set { m_clippingRect = value; m_clipped = true; }
	}

	public bool Clipped
	{
		get { return m_clipped; }
		set { m_clipped = value; }
	}

	public void Unclip() { m_clipped = false; }

	public void UpdateCollider() { }

	public void SetList(UIScrollList c) { m_list = c; }

	public UIScrollList GetScrollList() { return m_list; }

	public Camera RenderCamera { get; set; }

	public bool IsHidden() { return m_hidden; }

	public virtual void Hide(bool tf)
	{
		m_hidden = tf;
		foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>(true)) s.Hide(tf);
		foreach (SpriteText t in GetComponentsInChildren<SpriteText>(true)) t.Hide(tf);
	}

	// Makes go one of this item's controls.
	public void AddChild(GameObject go)
	{
		if (go.transform.parent != transform) go.transform.parent = transform;
		FindOuterEdges();
	}

	public void ScanChildren()
	{
		FindOuterEdges();
	}
}

// A scroll list: keeps its items in order, lays them out along its orientation and scrolls to
// them over the frames; when it snaps, the item it snapped to is handed to the snap delegates.
public class UIScrollList : ControlBase, IUIContainer
{
	public enum ORIENTATION
	{
		HORIZONTAL, VERTICAL,
		// other spellings the game uses
		Horizontal = HORIZONTAL, HORIZONTA = HORIZONTAL, Vertical = VERTICAL, UP_TO_DOWN = VERTICAL
	}

	public enum DIRECTION { TtoB_LtoR, BtoT_RtoL }

	public delegate void ItemSnappedDelegate(IUIListObject item);

	public Vector2 viewableArea;
	public ORIENTATION orientation = ORIENTATION.VERTICAL;
	public DIRECTION direction = DIRECTION.TtoB_LtoR;
	public float itemSpacing;
	public bool spacingAtEnds = true;
	public float extraEndSpacing;
	public bool snap;
	public EZAnimation.EASING_TYPE snapEasing = EZAnimation.EASING_TYPE.QuadEaseOut;
	public float minSnapDuration = 1f;
	public bool touchScroll = true;
	public bool clipContents = true;

	public Action MoveStartDelegate;
	public Action MoveEndDelegate;
	public Action PointReleasedDelegate;
	public Action OnScrollToEnd;

	protected GameObject mover;
	protected List<IUIListObject> items = new List<IUIListObject>();
	protected List<IUIListObject> tempVisItems = new List<IUIListObject>();
	protected float scrollPos;
	protected Vector2 viewableAreaActual;
	protected Rect3D clientClippingRect;
	protected float contentExtents;
	protected float amtOfPlay;

	HashSet<IUIListObject> m_inView = new HashSet<IUIListObject>();
	IUIListObject m_snappedItem;
	ItemSnappedDelegate m_snapDelegates;
	bool m_autoScrolling;
	float m_scrollFrom, m_scrollTo, m_scrollTime, m_scrollDuration, m_scrollDelta;
	IUIListObject m_scrollTarget;

	protected virtual void Awake()
	{
		EnsureMover();
	}

	void EnsureMover()
	{
		if (mover != null) return;
		mover = new GameObject("Mover");
		mover.transform.parent = transform;
		mover.transform.localPosition = Vector3.zero;
		mover.transform.localRotation = Quaternion.identity;
		mover.transform.localScale = Vector3.one;
	}

	public int Count { get { return items.Count; } }

	public IUIListObject GetItem(int index)
	{
		if (index < 0 || index >= items.Count) return null;
		return items[index];
	}

	public bool Contains(IUIListObject item) { return items.Contains(item); }

	public float ScrollPosition { get { return scrollPos; } }

	public float ScrollDelta { get { return m_scrollDelta; } }

	public bool IsScrolling { get { return m_autoScrolling; } }

	public bool AutoScrolling { get { return m_autoScrolling; } }

	public bool IsMoved { get { return m_autoScrolling; } }

	public bool ListMoved { get { return m_autoScrolling; } }

	// The item the list last came to rest on; a snapping list with items always has one.
	public IUIListObject SnappedItem
	{
		get
		{
			if (m_snappedItem != null && !items.Contains(m_snappedItem)) m_snappedItem = null;
			if (m_snappedItem == null && snap && items.Count > 0) m_snappedItem = NearestItem(scrollPos);
			return m_snappedItem;
		}
	}

	public void AddItemSnappedDelegate(ItemSnappedDelegate del) { m_snapDelegates += del; }

	public void AddItem(GameObject itemGO)
	{
		IUIListObject item = itemGO.GetComponent<IUIListObject>();
		if (item == null)
		{
			Debug.LogError("UIScrollList.AddItem: " + itemGO.name + " is not a list item");
			return;
		}
		InsertItem(item, items.Count);
	}

	public void AddItem(IUIListObject item)
	{
		InsertItem(item, items.Count);
	}

	public void InsertItem(IUIListObject item, int position)
	{
		EnsureMover();
		if (item.transform != null && item.transform.parent != mover.transform)
		{
			item.transform.parent = mover.transform;
			item.transform.localRotation = Quaternion.identity;
			item.transform.localScale = Vector3.one;
		}
		// An added item is started at once (it builds its controls), so the game can snap to it or move its
		// controls right after adding it.
		// It is in the list first, so its Start can find the list.
		Insert(item, position);
		UIListItemContainer container = item as UIListItemContainer;
		if (container != null && container.gameObject.activeInHierarchy)
			container.Start();
	}

	// Adds an entry that borrows its GameObject from a shared item; it takes it over when it comes
	// into view.
	public void AddProxyItem(IUIListObject item)
	{
		InsertItem(item, items.Count);
	}

	void Insert(IUIListObject item, int position)
	{
		position = Mathf.Clamp(position, 0, items.Count);
		items.Insert(position, item);
		item.SetList(this);
		PositionItems();
	}

	public void RemoveItem(int index, bool destroy)
	{
		RemoveItem(index, destroy, false);
	}

	public void RemoveItem(int index, bool destroy, bool doEasing)
	{
		if (index < 0 || index >= items.Count) return;
		IUIListObject item = items[index];
		items.RemoveAt(index);
		m_inView.Remove(item);
		if (m_snappedItem == item) m_snappedItem = null;
		if (destroy)
		{
			if (item.gameObject != null) Destroy(item.gameObject);
		}
		else if (item.transform != null && item.transform.parent == mover.transform)
		{
			item.transform.parent = null;
		}
		PositionItems();
	}

	public void RemoveItem(IUIListObject item, bool destroy)
	{
		RemoveItem(items.IndexOf(item), destroy, false);
	}

	public void ClearList(bool destroy)
	{
		while (items.Count > 0) RemoveItem(items.Count - 1, destroy, false);
		m_snappedItem = null;
		m_autoScrolling = false;
		scrollPos = 0f;
		UpdateMover();
	}

	public void ClearList()
	{
		ClearList(true);
	}

	// Lays the items out one after another from the start of the viewable area: all are measured
	// first, then placed (an entry that borrows a shared item moves it while measuring).
	public void PositionItems()
	{
		viewableAreaActual = viewableArea;
		bool vertical = orientation == ORIENTATION.VERTICAL;
		float startEdge = vertical ? viewableArea.y * 0.5f : -viewableArea.x * 0.5f;
		float cursor = spacingAtEnds ? itemSpacing : 0f;
		for (int i = 0; i < items.Count; i++)
		{
			items[i].Index = i;
			items[i].FindOuterEdges();
		}
		for (int i = 0; i < items.Count; i++)
		{
			IUIListObject item = items[i];
			Vector3 pos = item.localPosition;
			if (vertical)
			{
				float y = startEdge - cursor - item.TopLeftEdge.y;
				if (direction == DIRECTION.BtoT_RtoL) y = -y;
				pos.x = 0f;
				pos.y = y;
				cursor += item.TopLeftEdge.y - item.BottomRightEdge.y + itemSpacing;
			}
			else
			{
				float x = startEdge + cursor - item.TopLeftEdge.x;
				if (direction == DIRECTION.BtoT_RtoL) x = -x;
				pos.x = x;
				pos.y = 0f;
				cursor += item.BottomRightEdge.x - item.TopLeftEdge.x + itemSpacing;
			}
			item.localPosition = pos;
		}
		if (items.Count > 0 && !spacingAtEnds) cursor -= itemSpacing;
		contentExtents = cursor + extraEndSpacing;
		amtOfPlay = Mathf.Max(0f, contentExtents - (vertical ? viewableArea.y : viewableArea.x));
		float hx = viewableArea.x * 0.5f, hy = viewableArea.y * 0.5f;
		clientClippingRect = new Rect3D(transform.TransformPoint(new Vector3(-hx, hy, 0f)), transform.TransformPoint(new Vector3(hx, hy, 0f)), transform.TransformPoint(new Vector3(-hx, -hy, 0f)));
		UpdateMover();
	}

	void UpdateMover()
	{
		if (mover == null) return;
		float offset = scrollPos * amtOfPlay;
		bool vertical = orientation == ORIENTATION.VERTICAL;
		mover.transform.localPosition = vertical ? new Vector3(0f, offset, 0f) : new Vector3(-offset, 0f, 0f);
		// An entry without a GameObject of its own (one that borrows a shared item) is shown, and
		// so takes the shared item over, when it comes into view.
		float half = (vertical ? viewableArea.y : viewableArea.x) * 0.5f;
		for (int i = 0; i < items.Count; i++)
		{
			IUIListObject item = items[i];
			if (item is Component) continue;
			float a = vertical ? item.localPosition.y + item.BottomRightEdge.y + offset : item.localPosition.x + item.TopLeftEdge.x - offset;
			float b = vertical ? item.localPosition.y + item.TopLeftEdge.y + offset : item.localPosition.x + item.BottomRightEdge.x - offset;
			if (b < -half || a > half) m_inView.Remove(item);
			else if (m_inView.Add(item)) item.Hide(false);
		}
	}

	// The scroll position (0 to 1) that brings item to the start of the view, or to its middle
	// when the list snaps.
	float PositionOf(IUIListObject item)
	{
		if (items.Count < 2) return 0f;
		if (amtOfPlay <= 0f) return snap ? (float)items.IndexOf(item) / (items.Count - 1) : 0f;
		bool vertical = orientation == ORIENTATION.VERTICAL;
		float startEdge = vertical ? viewableArea.y * 0.5f : -viewableArea.x * 0.5f;
		float distance = vertical ? startEdge - (item.localPosition.y + item.TopLeftEdge.y) : (item.localPosition.x + item.TopLeftEdge.x) - startEdge;
		if (snap)
		{
			float size = vertical ? item.TopLeftEdge.y - item.BottomRightEdge.y : item.BottomRightEdge.x - item.TopLeftEdge.x;
			float view = vertical ? viewableArea.y : viewableArea.x;
			distance -= (view - size) * 0.5f;
		}
		return Mathf.Clamp01(distance / amtOfPlay);
	}

	IUIListObject NearestItem(float pos)
	{
		IUIListObject best = null;
		float bestDist = float.MaxValue;
		foreach (IUIListObject item in items)
		{
			float d = Mathf.Abs(PositionOf(item) - pos);
			if (d < bestDist) { bestDist = d; best = item; }
		}
		return best;
	}

	public void ScrollListTo(float pos)
	{
		m_autoScrolling = false;
		scrollPos = pos;
		UpdateMover();
		if (snap && items.Count > 0) Snapped(NearestItem(pos));
		if (pos >= 1f && OnScrollToEnd != null) OnScrollToEnd();
	}

	public void ScrollToItem(int index, float scrollTime)
	{
		if (index < 0 || index >= items.Count) return;
		ScrollToItem(items[index], scrollTime);
	}

	public void ScrollToItem(int index)
	{
		ScrollToItem(index, minSnapDuration);
	}

	public void ScrollToItem(IUIListObject item, float scrollTime)
	{
		if (item == null || !items.Contains(item)) return;
		m_scrollTarget = item;
		m_scrollFrom = scrollPos;
		m_scrollTo = PositionOf(item);
		m_scrollTime = 0f;
		m_scrollDuration = scrollTime;
		if (!m_autoScrolling && MoveStartDelegate != null) MoveStartDelegate();
		m_autoScrolling = true;
		if (scrollTime <= 0f) FinishScroll();
	}

	public virtual void Update()
	{
		if (!m_autoScrolling || m_scrollTarget == null) return;
		m_scrollTime += Time.deltaTime;
		float old = scrollPos;
		if (m_scrollTime >= m_scrollDuration)
		{
			FinishScroll();
			return;
		}
		EZAnimation.Interpolator ease = EZAnimation.GetInterpolator(snapEasing);
		scrollPos = ease(m_scrollTime, m_scrollFrom, m_scrollTo - m_scrollFrom, m_scrollDuration);
		m_scrollDelta = scrollPos - old;
		UpdateMover();
	}

	void FinishScroll()
	{
		IUIListObject target = m_scrollTarget;
		m_scrollTarget = null;
		scrollPos = m_scrollTo;
		m_scrollDelta = 0f;
		m_autoScrolling = false;
		UpdateMover();
		Snapped(target);
		if (MoveEndDelegate != null) MoveEndDelegate();
		if (scrollPos >= 1f && OnScrollToEnd != null) OnScrollToEnd();
	}

	void Snapped(IUIListObject item)
	{
		m_snappedItem = item;
		if (item != null && m_snapDelegates != null) m_snapDelegates(item);
	}
}
