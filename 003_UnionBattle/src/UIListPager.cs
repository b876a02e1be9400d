/*
 * Shows a long list one page at a time, using a fixed pool of containers that Init creates once. A
 * page change slides the visible containers sideways with staggered iTween moves. After a delay
 * timed to the last move, the same containers are refilled through initItem with the new page's
 * item indices and slid back to x = 0. While this runs, isFading blocks further paging and
 * scrollList.touchScroll is off; fadeEnd turns both back. Init must run before FadeIn, Prev or
 * Next, and FadeIn shows the current page.
 */
using System;
using UnityEngine;

public class UIListPager : MonoBehaviour
{
	private UIScrollList scrollList;

	private int curPageNo;

	private int totalItem;

	private int totalPage;

	/// <summary>
	/// Replaced by Init; it sets the number of pooled containers and items per page.
	/// </summary>
	private int itemNumOfPage = 10;

	/// <summary>
	/// Lower bound on how many containers fix keeps in the list, so a short last page is padded up
	/// to this count.
	/// </summary>
	private int minItemNumOfPage = 3;

	/// <summary>
	/// Called once for each container of a page, with the item's 0-based global index, before that
	/// container slides in.
	/// </summary>
	public UIListPager.InitItemDel initItem;

	/// <summary>
	/// Raised at the start of fadeIn, after curPageNo has changed and before any container is
	/// refilled.
	/// </summary>
	public Action OnPageChanged;

	public int MinItemNumOfPage
	{
		set
		{
			this.minItemNumOfPage = value;
		}
	}

	public int CurPageNo
	{
		get
		{
			return this.curPageNo;
		}
	}

	public int TotalPage
	{
		get
		{
			return this.totalPage;
		}
	}

	/// <summary>
	/// Next slides items out to -fadeDistance and brings the new page in from +fadeDistance; Prev
	/// does the reverse.
	/// </summary>
	public float fadeDistance = 135f;

	/// <summary>
	/// When true, fix treats the scroll list as holding one extra trailing entry after the page
	/// containers, leaves it out of the count and shifts it.
	/// </summary>
	private bool hasController;

	private float ctrlOffsetY;

	public bool HasController
	{
		set
		{
			this.hasController = value;
		}
	}

	public float CtrlOffsetY
	{
		set
		{
			this.ctrlOffsetY = value;
		}
	}

	public void Init<T>(UIScrollList scrollList, int totalItem, int itemNumOfPage, UIListPager.InitItemDel initItem, int startIndex = 1) where T : UIListItemContainer
	{
		this.scrollList = scrollList;
		this.totalItem = totalItem;
		this.itemNumOfPage = itemNumOfPage;
		this.initItem = initItem;
		// Ceiling division, so itemNumOfPage must be positive: 23 items at 10 per page gives (23 +
		// 9) / 10 = 3 pages.
		this.totalPage = (totalItem + itemNumOfPage - 1) / itemNumOfPage;
		this.curPageNo = Mathf.Clamp(startIndex, 1, this.totalPage);
		// Each slot is reused for every page; slot k holds item (page - 1) * itemNumOfPage + k,
		// and adding in order makes list index equal slot index.
		this.items = new UIListItemContainer[itemNumOfPage];
		for (int i = 0; i < itemNumOfPage; i++)
		{
			this.items[i] = (UIListItemContainer)ComUICtrl.CreateComponent<T>(scrollList.transform, Vector3.zero);
			scrollList.AddItem(this.items[i]);
		}
	}

	public float FadeDistance
	{
		set
		{
			this.fadeDistance = value;
		}
	}

	private float time = 0.2f;

	private float delay = 0.1f;

	public float Time
	{
		set
		{
			this.time = value;
		}
	}

	public float Delay
	{
		set
		{
			this.delay = value;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public bool HasPrev()
	{
		return this.curPageNo > 1;
	}

	public void Prev()
	{
		if (!this.HasPrev())
		{
			return;
		}
		if (this.isFading)
		{
			return;
		}
		this.isFading = true;
		this.scrollList.touchScroll = false;
		// fadeOut reads the old curPageNo, so it must run before the decrement; it returns how
		// many containers it animated.
		int n = this.fadeOut(this.fadeDistance);
		this.curPageNo--;
		// The last of n moves ends at time + delay * (n - 1); waiting delay * (n + 1) leaves two
		// delays of margin. With n = 10, time 0.2 and delay 0.1, the moves end at 1.1 s and the
		// fade-in starts at 1.3 s.
		base.Invoke("fadeInFromLeft", this.time + this.delay * (float)(n + 1));
	}

	public bool HasNext()
	{
		return this.curPageNo < this.totalPage;
	}

	public void Next()
	{
		if (!this.HasNext())
		{
			return;
		}
		if (this.isFading)
		{
			return;
		}
		this.isFading = true;
		this.scrollList.touchScroll = false;
		int n = this.fadeOut(-this.fadeDistance);
		this.curPageNo++;
		base.Invoke("fadeInFromRight", this.time + this.delay * (float)(n + 1));
	}

	/// <summary>
	/// Walks the current page's global indices, clipped at totalItem, and maps each to slot i -
	/// start. Only active containers move, and only they count toward the stagger. Example: page 3
	/// of 23 items at 10 per page visits indices 20 to 22, which are slots 0 to 2.
	/// </summary>
	private int fadeOut(float posX)
	{
		int num = (this.curPageNo - 1) * this.itemNumOfPage;
		int num2 = this.curPageNo * this.itemNumOfPage;
		int num3 = 0;
		for (int i = num; i < this.totalItem; i++)
		{
			if (i >= num2)
			{
				break;
			}
			int num4 = i - num;
			if (this.items[num4].gameObject.activeSelf)
			{
				iTween.MoveTo(this.items[num4].gameObject, iTween.Hash(new object[]
				{
					"x",
					posX,
					"time",
					this.time,
					"delay",
					this.delay * (float)num3
				}));
				num3++;
			}
		}
		return num3;
	}

	public void FadeIn()
	{
		this.fadeInFromRight();
	}

	/// <summary>
	/// fix runs first so the list holds the right number of containers. Every slot then jumps off
	/// to the right before fadeIn moves it to 0.
	/// </summary>
	private void fadeInFromRight()
	{
		this.fix();
		for (int i = 0; i < this.itemNumOfPage; i++)
		{
			this.setPosX(this.items[i], this.fadeDistance);
		}
		this.fadeIn();
	}

	private void fadeInFromLeft()
	{
		this.fix();
		for (int i = 0; i < this.itemNumOfPage; i++)
		{
			this.setPosX(this.items[i], -this.fadeDistance);
		}
		this.fadeIn();
	}

	private void setPosX(UIListItemContainer item, float posX)
	{
		Vector3 localPosition = item.transform.localPosition;
		localPosition.x = posX;
		item.transform.localPosition = localPosition;
	}

	/// <summary>
	/// initItem runs before the activeSelf check, so a container that initItem deactivates is
	/// simply placed at x = 0 without animation.
	/// </summary>
	private void fadeIn()
	{
		if (this.OnPageChanged != null)
		{
			this.OnPageChanged();
		}
		int num = (this.curPageNo - 1) * this.itemNumOfPage;
		int num2 = this.curPageNo * this.itemNumOfPage;
		int num3 = 0;
		// Resets the scroll position so each new page starts at its top.
		this.scrollList.ScrollListTo(0f);
		for (int i = num; i < this.totalItem; i++)
		{
			if (i >= num2)
			{
				break;
			}
			int num4 = i - num;
			this.initItem(this.items[num4], i);
			if (this.items[num4].gameObject.activeSelf)
			{
				iTween.MoveTo(this.items[num4].gameObject, iTween.Hash(new object[]
				{
					"x",
					0,
					"time",
					this.time,
					"delay",
					this.delay * (float)num3
				}));
				num3++;
			}
			else
			{
				this.setPosX(this.items[num4], 0f);
			}
		}
		// Uses the same timing as Prev and Next, so scrolling and paging unlock only after the
		// last staggered move has finished.
		base.Invoke("fadeEnd", this.time + this.delay * (float)(num3 + 1));
	}

	private void fadeEnd()
	{
		this.isFading = false;
		this.scrollList.touchScroll = true;
	}

	/// <summary>
	/// Needed count is a full page, or the remainder on the last page, but never below
	/// minItemNumOfPage. Example: 23 items at 10 per page on page 3 gives 23 - 20 = 3. If the list
	/// holds 10, seven removals follow; if it holds 3, ten insertions refill slots 3 to 9.
	/// </summary>
	private void fix()
	{
		int num = (this.curPageNo - 1) * this.itemNumOfPage;
		int num2 = this.curPageNo * this.itemNumOfPage;
		int num3 = this.scrollList.Count;
		if (this.hasController)
		{
			num3--;
		}
		int num4 = this.itemNumOfPage;
		if (this.totalItem < num2)
		{
			num4 = this.totalItem - num;
		}
		if (num4 < this.minItemNumOfPage)
		{
			num4 = this.minItemNumOfPage;
			if (this.hasController)
			{
				// Index itemNumOfPage is the controller entry while the list still holds a full
				// page; it is lowered by a fixed amount before the removals.
				IUIListObject item = this.scrollList.GetItem(this.itemNumOfPage);
				Vector3 localPosition = item.transform.localPosition;
				localPosition.y -= 11.25182f;
				item.transform.localPosition = localPosition;
			}
		}
		// Removes at the same index every time because later entries shift down, so a trailing
		// controller stays after the last container.
		for (int i = num4; i < num3; i++)
		{
			this.scrollList.RemoveItem(num4, false, true);
		}
		for (int j = num3; j < num4; j++)
		{
			this.scrollList.InsertItem(this.items[j], j);
		}
		// After resizing, the controller sits right after the page's containers; it is lowered by
		// ctrlOffsetY whenever the count equals the minimum, whether padded or not.
		if (this.hasController && num4 == this.minItemNumOfPage)
		{
			IUIListObject item2 = this.scrollList.GetItem(num4);
			Vector3 localPosition2 = item2.transform.localPosition;
			localPosition2.y -= this.ctrlOffsetY;
			item2.transform.localPosition = localPosition2;
		}
	}

	public void ClearList()
	{
		if (this.scrollList != null)
		{
			this.scrollList.ClearList(true);
		}
	}

	/// <summary>
	/// The pooled containers belong to this pager and are destroyed with it.
	/// </summary>
	private void OnDestroy()
	{
		UIListItemContainer[] array = this.items;
		for (int i = 0; i < array.Length; i++)
		{
			UIListItemContainer uilistItemContainer = array[i];
			UnityEngine.Object.Destroy(uilistItemContainer.gameObject);
		}
	}

	private UIListItemContainer[] items;

	private bool isFading;

	/// <summary>
	/// itemNo is the 0-based index into the whole list, not the slot number.
	/// </summary>
	public delegate void InitItemDel(UIListItemContainer item, int itemNo);
}
