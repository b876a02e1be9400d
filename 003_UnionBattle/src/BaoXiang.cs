/*
 * Shows the contents of a reward one item at a time over a dimmed full-screen backdrop, then hands
 * any cards, talismans and equipment to a card-gain page. One of the SetData methods must fill the
 * reward before Start runs. Start queues the simple rewards (gold, items, yuanbao, VIP, exploit)
 * and shows the first. Each press of the blinking button calls DoBlink again, which shows the next
 * queued entry, then contribution, bomb and ZiZhong once each. When nothing is left, it passes the
 * end callback either to the card page or calls it directly, and then destroys the panel.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;


public class BaoXiang : MyPanelBase
{
    private AsyncTextureSprite _texture;
    private SpriteText _countText;
    private bagReward _br;
    private GameObject _showPrentObj;
    private Action _action;

    private bool _checkCardNum;
    private int _cardNumLast;

    /// <summary>
    /// Write-only and replaces any callback set earlier; AddCards writes back through it to chain a
    /// pop-up tip after the existing callback.
    /// </summary>
    public Action EndAction
    {
        set
        {
            _action = value;
        }
    }

    /// <summary>
    /// Setting this turns on the card-cap check in AddCards; until then _checkCardNum stays false
    /// and no cap tip is added.
    /// </summary>
    public int CardNumLast
    {
        set
        {
            _checkCardNum = true;
            _cardNumLast = value;
        }
    }

    float _textY = -55f;
    /// <summary>
    /// Start reads both values, so this has to be called before Start to change the button label or
    /// its vertical offset.
    /// </summary>
    public void SetText(string text, float textY)
    {
        _text = text;
        _textY = textY;
    }

    string _text = MLString.DIAN_JI_LING_QU;
    /// <summary>
    /// AddItems has to run before the first DoBlink so the first queued reward shows as soon as the
    /// panel opens; the button then calls DoBlink once per press.
    /// </summary>
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 5), 0.5f);
        AddItems();
        DoBlink();
        ImageButton btn = ComUICtrl.CreateBlinkBase(gameObject, DoBlink, 0, 1f, _text, new Vector3(1, 1, 1), DepthZ: -100f, TextPosY: _textY);
        // During the guide the button is pushed to z -500, in front of the guide layers.
        if (GuidePage.isGuiding)
        {
            btn.transform.localPosition = new Vector3(0, 0, -500);
        }
    }

    /// <summary>
    /// A FIFO queue of pending displays; DoBlink shows index 0 and then removes it.
    /// </summary>
    List<RenWuBaoXiangNeiRong> _baoXiangNeiRongList = new List<RenWuBaoXiangNeiRong>();

    /// <summary>
    /// Destroys the previous item's container first, so only one reward is on screen at a time.
    /// </summary>
    void CreatNeiRongShow(RenWuBaoXiangNeiRong neiRong)
    {
        if (_showPrentObj != null)
        {
            Destroy(_showPrentObj);
        }
        SEManager.playSE("huode");
        _showPrentObj = new GameObject("showPrentObj");
        _showPrentObj.transform.parent = this.transform;
        _showPrentObj.transform.localPosition = new Vector3(0, 0, 0);
        var guang = Goblin.CreateSimple(_showPrentObj.transform, new Vector3(0, 2.25f, -17), "GainCardInfo/guang");
        guang.transform.localScale = Vector3.one * 3.6f;
        guang.transform.localRotation = new Quaternion(30, 0, 0, 0);
        iTween.PunchScale(guang.gameObject, new Vector3(10, 10, 0), 3);
        iTween.RotateAdd(guang.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));


        Goblin.Create(transform, "Msg/bg_tip", new Vector3(0, -20, -18), gbd_Msg.bg_tip);

        // Items use a framed Goblin: cell 0 holds the item texture and cells 1 to 5 hold the
        // border. Other reward types use a plain async sprite.
        if (neiRong.Type == baoXiaoNeiRongType.DaoJu)
        {
            var bg = Goblin.Create(_showPrentObj.transform, neiRong.TexturePath, new Vector3(0f, 6f, -25f), gbd_comm.lv_kuang_0_pur);
            bg.transform.localScale = Vector3.one * 0.2f;
            bg.SetCellTexture(neiRong.TexturePath, 0);
            var kuang = "comm/kuang_4";
            bg.SetCellTexture(kuang, 1);
            bg.SetCellTexture(kuang, 2);
            bg.SetCellTexture(kuang, 3);
            bg.SetCellTexture(kuang, 4);
            bg.SetCellTexture(kuang, 5);
            // Grows from 0.2 to 1.7 times over 1.5 seconds, giving a pop-in effect.
            iTween.ScaleTo(bg.gameObject, new Vector3(1.7f, 1.7f), 1.5f);
        }
        else
        {
            var obj = ComUICtrl.CreateAsyncTextureSprite(_showPrentObj, new Vector3(0f, 6f, -25f), neiRong.TexturePath);
            obj.transform.localScale = Vector3.one * 0.2f;
            iTween.ScaleTo(obj.gameObject, new Vector3(1.7f, 1.7f), 1.5f);
        }
        // Name and count are separated by two spaces, for example "Name  x5"; VIP entries have an
        // empty count.
        ComUICtrl.CreatText(_showPrentObj, new Vector3(0f, -20f, -25), "name", string.Format("{0}  {1}", neiRong.Name, neiRong.Count));

    }

    /// <summary>
    /// Order of work: queued entries first, then contribution, bomb and ZiZhong, then cards and the
    /// end callback. Each branch returns, so a press advances exactly one step.
    /// </summary>
    public void DoBlink()
    {
        if (_baoXiangNeiRongList.Count > 0)
        {
            CreatNeiRongShow(_baoXiangNeiRongList[0]);
            _baoXiangNeiRongList.Remove(_baoXiangNeiRongList[0]);
            return;
        }
        // ShowGongXian queues the entry and recurses into DoBlink, which shows it at once. Zeroing
        // the field afterwards stops this branch from running on the next press.
        if (_br.GongXian > 0)
        {
            ShowGongXian();
            _br.GongXian = 0;
            return;
        }
        if (_br.Bomb > 0)
        {
            ShowBomb();
            _br.Bomb = 0;
            return;
        }

        if (_br.ZiZhong > 0)
        {
            ShowZiZhong();
            _br.ZiZhong = 0;
            return;
        }

        // AddCards may chain the cap tip onto _action, so it has to run before _action is read
        // below.
        AddCards();
        // _gainCardPage is non-null only if AddCards touched the GainCardPage property. In that
        // case the page runs the callback when it returns; otherwise it runs here.
        if (_gainCardPage != null)
        {
            _gainCardPage.ReturnAct = _action;
        }
        else
        {
            if (_action != null)
            {
                _action();
            }
        }
        DestroySelf();
    }

    GainCardPage _gainCardPage;
    /// <summary>
    /// Creates the page lazily on first access, so the page exists only when there are cards,
    /// talismans or equipment to show.
    /// </summary>
    GainCardPage GainCardPage
    {
        get
        {
            if (_gainCardPage == null)
            {
                _gainCardPage = PagesRoot.CreatePage<GainCardPage>(false);
            }
            return _gainCardPage;
        }
    }

    /// <summary>
    /// Queue order sets the display order: gold, each item entry, yuanbao, VIP, then exploit.
    /// Fields at zero or null are skipped.
    /// </summary>
    void AddItems()
    {
        if (_br.Gold > 0)
        {
            _baoXiangNeiRongList.Add(
                new RenWuBaoXiangNeiRong
                {
                    TexturePath = "DaoJu/YinLiang",
                    Name = MLString.TONG_QIAN,
                    Count = _br.Gold.ToString(),
                    Type = baoXiaoNeiRongType.TongQian
                }
                );
        }
        // Looks up each item id in GameDataMng.GameInfo.Item for its image and name; the count
        // shows as "x" plus the number, for example "x3".
        if (_br.Item != null)
        {
            foreach (KeyValuePair<int, int> item in _br.Item)
            {
                int id = item.Key;
                int count = item.Value;
                _baoXiangNeiRongList.Add(new RenWuBaoXiangNeiRong
                {
                    TexturePath = "DaoJu/" + GameDataMng.GameInfo.Item[id].Image,
                    Name = GameDataMng.GameInfo.Item[id].Name,
                    Count = "x" + count,
                    Type = baoXiaoNeiRongType.DaoJu
                }
                    );
            }
        }
        if (_br.YuanBao > 0)
        {
            _baoXiangNeiRongList.Add(
                new RenWuBaoXiangNeiRong
                {
                    TexturePath = "DaoJu/YuanBao",
                    Name = MLString.YUAN_BAO,
                    Count = _br.YuanBao.ToString(),
                    Type = baoXiaoNeiRongType.YuanBao
                }
                );
        }
        // The VIP level picks both the texture and the label, for example Vip 3 gives
        // "DaoJu/vipcard_3".
        if (_br.Vip > 0)
        {
            _baoXiangNeiRongList.Add(
                new RenWuBaoXiangNeiRong
                {
                    TexturePath = "DaoJu/vipcard_" + _br.Vip,
                    Name = string.Format(MLString.VIP_TiYanKa, _br.Vip),
                    Count = string.Empty,
                    Type = baoXiaoNeiRongType.VIP
                }
                );
        }
        if (_br.BossExploit > 0)
        {
            _baoXiangNeiRongList.Add(
                new RenWuBaoXiangNeiRong
                {
                    TexturePath = "TiaoZhan/zhangong",
                    Name = MLString.JI_FEN,
                    Count = _br.BossExploit.ToString(),
                    Type = baoXiaoNeiRongType.ZhanGong
                }
                );
        }
    }

    /// <summary>
    /// Null or empty collections are skipped; each non-empty one is added to the card-gain page.
    /// </summary>
    void AddCards()
    {
        if (_br.CShred != null && _br.CShred.Count > 0)
        {
            GainCardPage.AddHuFuDic(_br.CShred);
            GainCardPage.HuFuDel = HuFuDel;
        }
        if (_br.Card != null && _br.Card.Count > 0)
        {

            // AddOrgCardDic runs whenever there are cards, because it is the left operand.
            // Example: 48 cards held before, 3 added, maximum 50 gives 51 > 50, so the tip is
            // chained if CardNumLast was set.
            if (_cardNumLast + GainCardPage.AddOrgCardDic(_br.Card) > GameDataMng.UserInfo.MaxCardNum && _checkCardNum)
            {
                // Appends the card-limit tip after the current callback, so both run in order when
                // the reward display finishes.
                EndAction = _action + (Action)(() =>
                {
                    ComUICtrl.CreatePopTip(MLString.CARDGROUP_MAX);
                });
            }
        }
        if (_br.Equip != null && _br.Equip.Count > 0)
        {
            GainCardPage.AddOrgEquipDic(_br.Equip);
        }
        if (_br.EquipScrap != null && _br.EquipScrap.Count > 0)
        {
            GainCardPage.AddSuiPianDic(_br.EquipScrap);
            GainCardPage.equipScDel = EquipScDel;
        }
    }

    void ShowGongXian()
    {
        _baoXiangNeiRongList.Add(
             new RenWuBaoXiangNeiRong
             {
                 TexturePath = "DaoJu/gongxian",
                 Name = MLString.Union_GongXian,
                 Count = _br.GongXian.ToString(),
                 Type = baoXiaoNeiRongType.GongXian
             }
             );
        DoBlink();
    }

    void ShowBomb()
    {
        _baoXiangNeiRongList.Add(
             new RenWuBaoXiangNeiRong
             {
                 TexturePath = "DaoJu/bomb",
                 Name = MLString.UnionBattle_Bomb,
                 Count = _br.Bomb.ToString(),
                 Type = baoXiaoNeiRongType.Bomb
             }
             );
        DoBlink();
    }

    void ShowZiZhong()
    {
        _baoXiangNeiRongList.Add(
             new RenWuBaoXiangNeiRong
             {
                 TexturePath = "Union/Mission/jiangli_3",
                 Name = MLString.UnionTransport_ZiZhong,
                 Count = _br.ZiZhong.ToString(),
                 Type = baoXiaoNeiRongType.Bomb
             }
             );
        DoBlink();
    }

    /// <summary>
    /// The SetData helpers create a bagReward when none exists, so several calls combine into one
    /// reward. Each call replaces the callback, so the last one wins.
    /// </summary>
    public void SetDataYuanBao(int yuanBao, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.YuanBao = yuanBao;
        _action = action;
    }

    public void SetDataGold(int gold, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.Gold = gold;
        _action = action;
    }

    public void SetDataItem(Dictionary<int, int> item, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.Item = item;
        _action = action;
    }

    public void SetDataCard(Dictionary<int, int> card, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.Card = card;
        _action = action;
    }

    public void SetDataCShred(Dictionary<int, int> cShred, Action action = null)
    {
        if (_br == null)
            _br = new bagReward();
        _br.CShred = cShred;
        _action = action;
    }

    /// <summary>
    /// Replaces the whole reward object rather than merging into it, and logs its contents.
    /// </summary>
    public void SetData(bagReward br, Action action = null)
    {
        MyDebug.Log(br.GetStr());
        _br = br;
        _action = action;
    }

    /// <summary>
    /// Passed to the card-gain page together with the talisman and scrap dictionaries.
    /// </summary>
    public Dictionary<int, int> HuFuDel;
    public Dictionary<int, int> EquipScDel;
}
