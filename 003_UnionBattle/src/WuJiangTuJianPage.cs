/*
 * Shows every eligible hero card of one faction as horizontal pages of a 5×5 grid, with collected
 * and total counts. Start builds the snapping scroll list, the arrow bar, the title and the tabs,
 * and GroupCards buckets the cards once. It then opens tab 0. SetTabState queues work with
 * addInitAction in three steps: clear the list, build the pages, then re-enable the tabs. While
 * the pages are built, tabs and arrows stay disabled. The page-building counters (_cnt, _tempNode,
 * _collectNum, _totalNum) are shared across CreateOneWuJiang, CreateOneNode and the snap callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

sealed class WuJiangTuJianPage : PageBase
{
  #region 字段

  /// <summary>
  /// Grid slot n sits at x = XStart + XDis * (n % 5) and y = YStart - YDis * (n / 5). For n = 7
  /// that is column 2, row 1: x ≈ -0.33, y ≈ 32.94.
  /// </summary>
  private const float XStart = -53.29146f;
  private const float XDis = 26.478655f;
  private const float YStart = 59.46371f;
  private const float YDis = 26.5244f;

  private readonly string[] _tabNames =
    {
      MLString.SHU_GUO, MLString.WEI_GUO, MLString.WU_GUO, MLString.QUN_XIONG
    };

  #endregion

  #region 私有变量

  private TexStateButton[] _tabBtns;
  /// <summary>
  /// Maps tab index to faction in the same order as _tabNames: 0 shu, 1 wei, 2 wu, 3 qun.
  /// </summary>
  private readonly Dictionary<int, ZhenYingType> _tabToZhenDic = new Dictionary<int, ZhenYingType>();
  private readonly Dictionary<ZhenYingType, List<CardGroup>> _cardGroup = new Dictionary<ZhenYingType, List<CardGroup>>();
  private UIScrollList _scrollList;
  private SpriteText _pageNumText;
  private ImageButton _leftBtn;
  private ImageButton _rightBtn;

  private int _collectNum;
  private int _totalNum;
  /// <summary>
  /// Slot index within the page currently being filled, from 0 to 25. _tempNode is that page, and
  /// it is not yet added to the list.
  /// </summary>
  private int _cnt;
  private UIListItemContainer _tempNode;

  #endregion

  public override int BG_Top_Y { get { return MAIN_TOP; } }

  #region 方法

  public override void Start()
  {
    base.Start();

    // The order matters. SetTabState(0) reads this map, _cardGroup, _tabBtns and the arrow
    // buttons, so all of them must exist before it runs.
    _tabToZhenDic.Add(0, ZhenYingType.shu);
    _tabToZhenDic.Add(1, ZhenYingType.wei);
    _tabToZhenDic.Add(2, ZhenYingType.wu);
    _tabToZhenDic.Add(3, ZhenYingType.qun);

    _scrollList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 4.899689f), "ScrollList",
        new Vector2(135f, 146f), false, UIScrollList.ORIENTATION.HORIZONTAL, 10f);
    // Snapping gives the list a SnappedItem, which the arrows step from, and makes it call
    // ItemSnappedDelegate.
    _scrollList.snap = true;
    _scrollList.AddItemSnappedDelegate(ItemSnappedDelegate);

    CreateBottomPart();
    CreateTitle();
    GroupCards();
    CreateTabs();
    SetTabState(0);
  }

  private void CreateBottomPart()
  {
    GameObject bottom = ComUICtrl.CreateObj(gameObject, new Vector3(0, -61.48865f), "BottomObj");

    _pageNumText = ComUICtrl.CreatText(bottom, new Vector3(0, 0), "PageNum", string.Empty, Color.white,
        FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);

    _leftBtn = ComUICtrl.CreateImageButton(bottom, new Vector3(-55.13596f, 0), "CommonBg/jiantou", () =>
    {
      // Moves one page back or forward from the snapped page. ItemSnappedDelegate disables the
      // arrow at either end, which keeps the target index inside the list.
      _scrollList.ScrollToItem(_scrollList.SnappedItem.Index - 1, 1f);
    }, string.Empty);
    _leftBtn.transform.Rotate(0, 0, 180);

    _rightBtn = ComUICtrl.CreateImageButton(bottom, new Vector3(55.13596f, 0), "CommonBg/jiantou", () =>
    {
      _scrollList.ScrollToItem(_scrollList.SnappedItem.Index + 1, 1f);
    }, string.Empty);
  }

  /// <summary>
  /// Refreshes the counts, then sets the arrows by page position. A single page disables both, the
  /// first page disables only the left one, and the last page disables only the right one.
  /// </summary>
  private void ItemSnappedDelegate(IUIListObject item)
  {
    _pageNumText.Text = string.Format(MLString.ShouJiDu, _collectNum, _totalNum);

    if (_scrollList.Count == 1)
    {
      _leftBtn.controlIsEnabled = false;
      _rightBtn.controlIsEnabled = false;
    }
    else if (item.Index == 0)
    {
      _leftBtn.controlIsEnabled = false;
      _rightBtn.controlIsEnabled = true;
    }
    else if (item.Index == _scrollList.Count - 1)
    {
      _leftBtn.controlIsEnabled = true;
      _rightBtn.controlIsEnabled = false;
    }
    else
    {
      _leftBtn.controlIsEnabled = true;
      _rightBtn.controlIsEnabled = true;
    }
  }

  /// <summary>
  /// Drops cards with ID above 10000, IDs listed as values in TujianShield, and IDs whose remainder
  /// modulo 1000 exceeds 200. For example, 1150 is kept while 1250 and 10500 are skipped. A faction
  /// outside the four cases is dropped too.
  /// </summary>
  private void GroupCards()
  {
    List<CardGroup> shugroup = new List<CardGroup>();
    List<CardGroup> weiGroup = new List<CardGroup>();
    List<CardGroup> wuGroup = new List<CardGroup>();
    List<CardGroup> qunGroup = new List<CardGroup>();

    foreach (var m in GameDataMng.GameInfo.CardAllInfo)
    {
      CardOrgAttr card = m.Value;
      int cardId = card.ID;

      if (cardId > 10000)
      {
        continue;
      }
      if (GameDataMng.GameInfo.TujianShield.ContainsValue(card.ID))
      {
        continue;
      }
      if (cardId % 1000 > 200)
      {
        continue;
      }

      switch (m.Value.ZhengYing)
      {
        case ZhenYingType.shu:
          shugroup.Add(new CardGroup(card));
          break;
        case ZhenYingType.wei:
          weiGroup.Add(new CardGroup(card));
          break;
        case ZhenYingType.wu:
          wuGroup.Add(new CardGroup(card));
          break;
        case ZhenYingType.qun:
          qunGroup.Add(new CardGroup(card));
          break;
      }
    }

    shugroup.Sort(Compare);
    weiGroup.Sort(Compare);
    wuGroup.Sort(Compare);
    qunGroup.Sort(Compare);

    // Add rejects existing keys, so GroupCards must run only once; Start is its only caller.
    _cardGroup.Add(ZhenYingType.shu, shugroup);
    _cardGroup.Add(ZhenYingType.wei, weiGroup);
    _cardGroup.Add(ZhenYingType.wu, wuGroup);
    _cardGroup.Add(ZhenYingType.qun, qunGroup);
  }

  private void CreateTitle()
  {
    ComUICtrl.CreateTitle2(gameObject, -200, MLString.PHOTO, string.Empty,
        null, MLString.FAN_HUI, DestroySelf);
  }

  private void CreateTabs()
  {
    GameObject tab = ComUICtrl.CreateObj(gameObject, new Vector3(0, 82.57422f, -200), "TabObj");
    _tabBtns = new TexStateButton[_tabNames.Length];

    for (int i = 0; i < _tabNames.Length; i++)
    {
      // Copies i so that each lambda captures its own tab index rather than the final loop value.
      int temp = i;
      _tabBtns[i] = ComUICtrl.CreateTexStateButton(tab, new Vector3(-49.945f + 33.176f * i, 0), "CommonBtnUI/Tab",
          () => SetTabState(temp), _tabNames[i], FontSize.None);
    }
  }
  private void SetTabState(int tabIndex)
  {
    // Drops any actions still pending from an earlier tab before the new ones are queued.
    clearInitAction();

    foreach (var b in _tabBtns)
    {
      b.SetButtonState(1);
    }
    _tabBtns[tabIndex].SetButtonState(2);

    BtnEnabled(false);

    _cnt = 0;
    _collectNum = 0;
    _totalNum = 0;
    List<CardGroup> selectList = _cardGroup[_tabToZhenDic[tabIndex]];

    addInitAction(() =>
    {
      _scrollList.ClearList(true);
    });

    addInitAction(() =>
               {
                 foreach (var cardGroup in selectList)
                 {
                   CreateOneWuJiang(cardGroup);
                 }

                 // Pads a partly filled first row with blank, clear-coloured cards, up to 5. For
                 // example, _cnt 3 adds 2. A page ending at 0 cards gets no padding.
                 if (_cnt > 0 && _cnt < 5)
                 {
                   for (int i = _cnt; i < 5; i++)
                   {
                     var temp = CreateOneWuJiang();
                     temp.Init(null, false, false);
                     temp.SetColor(Color.clear);
                   }
                 }

                 // The last page is added only here, because CreateOneNode adds a page only when
                 // the next one begins. _cnt is 0 only when the faction had no cards; in that case
                 // _tempNode still belongs to an earlier tab and is not added.
                 if (_tempNode != null && _cnt != 0)
                 {
                   _scrollList.AddItem(_tempNode.gameObject);
                 }
                 _scrollList.ScrollToItem(0, 0);

                 _pageNumText.Text = string.Format(MLString.ShouJiDu, _collectNum, _totalNum);
               });

    addInitAction(() =>
               {
                 BtnEnabled(true);
               });
  }

  /// <summary>
  /// Places a card at grid slot _cnt of the current page, then moves the slot on.
  /// </summary>
  private CardCommon CreateOneWuJiang()
  {
    CreateOneNode();

    CardCommon card = ComUICtrl.CreateComponent<CardCommon>(_tempNode.transform, 
      new Vector3(XStart + XDis * (_cnt % 5), YStart - YDis * (_cnt / 5), -1));
    card.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
    _cnt++;

    return card;
  }

  private void CreateOneNode()
  {
    // Runs at the start of every page of 25. It adds the filled page, unless this is the first
    // card, and starts a new node. For example, the 26th card finds _cnt 25, closes page one and
    // lands at slot 0.
    if (_cnt % 25 == 0)
    {
      if (_cnt != 0)
      {
        _scrollList.AddItem(_tempNode.gameObject);
      }

      _tempNode = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
      _cnt = 0;
    }
  }
  private void CreateOneWuJiang(CardGroup cardGroup)
  {
    CardOrgAttr card = cardGroup.ComKa;

    CardCommon com = CreateOneWuJiang();
    var cardInfo = GameInfoHelp.getOneCardInfo(card);
    int propValue;
    // propValue stays 0 when the card is absent. It also decides the paired card below: that card
    // counts as collected only when the stored value equals 4.
    bool hasCollected = GameDataMng.UserInfo.userHasBeenCards.TryGetValue(card.ID, out propValue);
    if (hasCollected)
    {
      _collectNum++;
    }
    com.Init(cardInfo, true, !hasCollected);
    com.HeadAct = () =>
               {
                 HeadBtnCallback(cardInfo);
                 MainMenuMeths.Inst.CreateTempDisableInputBtn(0.5f);
               };

    _totalNum++;

    CardOrgAttr shenCard = cardGroup.ShenKa;
    if (shenCard != null)
    {
      CardCommon shenCom = CreateOneWuJiang();
      var shenCardInfo = GameInfoHelp.getOneCardInfo(shenCard);
      bool hasCollectedShen = propValue == 4;
      if (hasCollectedShen)
      {
        _collectNum++;
      }
      shenCom.Init(shenCardInfo, true, !hasCollectedShen);
      shenCom.HeadAct = () =>
                     {
                       HeadBtnCallback(shenCardInfo);
                       MainMenuMeths.Inst.CreateTempDisableInputBtn(0.5f);
                     };
      _totalNum++;
    }
  }

  /// <summary>
  /// Sorts by Grade in descending order. For example, grade 5 comes before grade 3.
  /// </summary>
  private int Compare(CardGroup card1, CardGroup card2)
  {
    return card2.ComKa.Grade - card1.ComKa.Grade;
  }

  protected void HeadBtnCallback(OneCardInfo cardInfo)
  {
    if (cardInfo == null) { return; }

    CardInfoPage _page = PagesRoot.CreatePage<CardInfoPage>(false);
    _page.Init(cardInfo, null);
    _page.Enabled = false;
  }

  /// <summary>
  /// Enabling restores only the tabs; the arrows are left for ItemSnappedDelegate to set by page
  /// position.
  /// </summary>
  private void BtnEnabled(bool isEnabled)
  {
    foreach (TexStateButton b in _tabBtns)
    {
      b.controlIsEnabled = isEnabled;
    }

    if (!isEnabled)
    {
      _leftBtn.controlIsEnabled = isEnabled;
      _rightBtn.controlIsEnabled = isEnabled;
    }
  }

  #endregion
}

/// <summary>
/// Pairs a card with the card at ID + 800 when Grade is above 0. ShenKa stays null when the grade
/// is 0 or less or when no such card exists. For example, ID 105 looks up 905, which GroupCards
/// itself skips because 905 % 1000 &gt; 200.
/// </summary>
public class CardGroup
{
    public CardGroup(CardOrgAttr comKa)
    {
        ComKa = comKa;
        if (comKa.Grade > 0)
        {
            GameDataMng.GameInfo.CardAllInfo.TryGetValue(comKa.ID + 800, out ShenKa);
        }
    }
    public CardOrgAttr ComKa;
    public CardOrgAttr ShenKa;
}
