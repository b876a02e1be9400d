/*
 * Builds an activity page of exchange or claim rows. DuiHuanPage shows a description header and a
 * countdown to the activity's end, and creates one DuiHuanItem per config entry. In Start2, each
 * item lays out icons for its cost (source) and its reward, checks whether the user holds the
 * whole cost, and wires a button that sends a request and then shows the reward panel. IDs 45–54
 * put an item in exchange mode. That mode skips worn gear and cards in use, and after an exchange
 * it refreshes every row. Other IDs use claim mode.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using LitJson;

/// <summary>
/// One list row. Config and ID must be set before Start2 runs, because Start2 reads them to pick
/// the mode and build the icons.
/// </summary>
internal class DuiHuanItem : UIListItemContainer
{
    public DuiHuanConfig Config;
    private int _id;
    public int ID
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
            // IDs 45 through 54 inclusive select exchange mode. For example, ID 50 gives exchange
            // and ID 40 gives claim.
            _isDuiHuan = _id >= 45 && _id <= 54;
        }
    }
    public bool Receivable;
    public TexButton DuiHuanBtn;

    private float _xStart;
    /// <summary>
    /// Each read adds 22.3 to _xStart and returns the new value, so icons are placed 22.3 apart.
    /// Start2 seeds _xStart one step back, so the first read gives -46.49387 and the second gives
    /// -24.19387.
    /// </summary>
    private float XStart
    {
        get
        {
            return _xStart += _xDis;
        }
    }
    private bool _isDuiHuan;
    private float _xDis = 22.3f;
    private float _y = -3.414917f;
    private float _z = -1f;
    /// <summary>
    /// Marks the next icon placed by SetPos as the first of its group. BuildDetails sets it back to
    /// true when it finishes.
    /// </summary>
    private bool _isFirst = true;
    /// <summary>
    /// Holds every icon placed by SetPos across both the cost and reward groups, so ResetPos can
    /// shift them all together.
    /// </summary>
    private List<GameObject> _list = new List<GameObject>();
    public override void Start2()
    {
        base.Start2();
        _xStart = -46.49387f - _xDis;
        var gb = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_big");
        string source = string.Empty;
        // Only the cost decides Receivable. The reward call below just draws icons and text, and
        // its result is ignored.
        Receivable = BuildDetails(gb.gameObject, Config.source, ref source);

        string reward = string.Empty;
        // When a cost exists, the first reward icon gets an equals sign, so the row reads cost =
        // reward.
        BuildDetails(gb.gameObject, Config.reward, ref reward, Config.source != null);

        // Both branches below overwrite this initial text with a formatted string.
        var duihuan = ComUICtrl.CreatText(gb.gameObject, new Vector3(-63.0104f, 11.95967f, -1f), "Config", source + "=" + reward, Color.white, FontSize.None, textMaxLength: 200, closing: 0);
        var duiHuanCiShu = ComUICtrl.CreatText(gb.gameObject, new Vector3(43.33913f, -13.39389f, -1f), "KeDuiHuan", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Center, SpriteText.Alignment_Type.Left, 200f, 0f);
        var pageParent = PageBase.getParentPage(gameObject);

        if (this._isDuiHuan)
        {
            duihuan.Text = string.Format(MLString.Tip_DuiHuan, source, reward);
            // The remaining count shows red at zero or below and green otherwise, then the colour
            // goes back to white. With Num 3 the argument is [#00ff00]3[#ffffff].
            duiHuanCiShu.Text = string.Format(MLString.DuiHuan_CiShu, (Config.Num <= 0 ? "[#ff0000]" : "[#00ff00]") + Config.Num + "[#ffffff]");
            DuiHuanBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(43.72562f, -4.069996f, -2f), null, MLString.DuiHuan);
            // Greying is only visual. The callback repeats both checks and shows a tip instead of
            // sending the request.
            if (Config.Num <= 0 || !Receivable)
            {
                DuiHuanBtn.SetGray();
            }
            DuiHuanBtn.ButtonCallBack = delegate ()
            {
                if (Config.Num <= 0)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DuiHuan_CiShuYiMan, 2.5f);
                    return;
                }
                else if (!Receivable)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DuiHuan_TiaoJianBuManZu, 2.5f);
                    return;
                }

                // Both modes send the same request with this row's ID and list index. On response,
                // the reward panel opens for Config.reward.
                new WebRequest("TaskNovice", "awardDuiHuanAndLingQu", delegate (JsonData msg)
                {
                    MyPanelBase.CreatePanel<BaoXiang>(pageParent.transform, new Vector3(0f, 0f, -210f)).SetData(Config.reward, delegate ()
                    {
                        // An exchange consumes the user's holdings, so every row recomputes
                        // Receivable and its button state, since another row's cost may no longer
                        // be met.
                        UIScrollList sl = GetScrollList();
                        duiHuanCiShu.Text = string.Format(MLString.DuiHuan_CiShu, (Config.Num <= 0 ? "[#ff0000]" : "[#00ff00]") + Config.Num + "[#ffffff]");
                        for (int i = 0; i < sl.Count; i++)
                        {
                            var item = sl.GetItem(i) as DuiHuanItem;
                            string itemSource = string.Empty;
                            if (item != null)
                            {
                                // With a null parent, BuildDetails only checks holdings. It adds
                                // no icons or text and never reads XStart.
                                item.Receivable = item.BuildDetails(null, item.Config.source, ref itemSource);
                                if (item.Config.Num <= 0 || !item.Receivable)
                                {
                                    item.DuiHuanBtn.SetGray();
                                }
                                else
                                {
                                    item.DuiHuanBtn.SetCommon();
                                }

                            }
                        }
                    });
                }, "ActivityID", this.ID.ToString(), "ItemID", this.index.ToString());
            };
        }
        else
        {
            duihuan.Text = string.Format(MLString.Tip_SouJi_LingQu, source, reward);
            duiHuanCiShu.Text = string.Format(MLString.LingQu_CiShu, (Config.Num <= 0 ? "[#ff0000]" : "[#00ff00]") + Config.Num + "[#ffffff]");

            var lingBtn = ComUICtrl.CreateTexButton(gb.gameObject, new Vector3(48.56673f, 0f, -2f), null, MLString.LING_QU);
            lingBtn.transform.localScale = new Vector3(0.7871585f, 0.7871585f);

            if (Config.Num <= 0 || !Receivable)
            {
                lingBtn.SetGray();
            }

            lingBtn.ButtonCallBack = delegate ()
            {
                if (Config.Num <= 0)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.LingQu_CiShuYiMan, 2.5f);
                    return;
                }
                else if (!Receivable)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.LingQu_TiaoJianBuManZu, 2.5f);
                    return;
                }

                new WebRequest("TaskNovice", "awardDuiHuanAndLingQu", delegate (JsonData msg)
                {
                    // Reloads this row's config from the activity data by ID and index, so Num
                    // reflects the count after the claim.
                    Config = GameDataMng.UserInfo.Activity.Config.DuiHuan[this.ID].DuiHuan[this.index];
                    MyPanelBase.CreatePanel<BaoXiang>(pageParent.transform, new Vector3(0f, 0f, -210f)).SetData(Config.reward, delegate ()
                    {
                        duiHuanCiShu.Text = string.Format(MLString.LingQu_CiShu, (Config.Num <= 0 ? "[#ff0000]" : "[#00ff00]") + Config.Num + "[#ffffff]");
                        if (Config.Num <= 0 || !Receivable)
                        {
                            lingBtn.SetGray();
                        }
                        else
                        {
                            lingBtn.SetCommon();
                        }
                    });
                }, "ActivityID", this.ID.ToString(), "ItemID", this.index.ToString());
            };
        }

        // Centres the icons once both the cost and reward groups are placed.
        ResetPos();
    }

    /// <summary>
    /// Draws one icon per entry of bag under parent when parent is not null, appends each entry's
    /// text to total, and returns whether the user holds every entry. A null bag returns false.
    /// Entries whose key is missing from game data are skipped for both drawing and checking.
    /// Groups go in order: equip, card, exploit, item, gold, yuanbao.
    /// </summary>
    private bool BuildDetails(GameObject parent, bagReward bag, ref string total, bool equalSign = false)
    {
        bool flag = true;
        if (bag == null)
        {
            return false;
        }
        if (bag.Equip != null)
        {
            foreach (KeyValuePair<int, int> v in bag.Equip)
            {
                EquipOrgAttr o;
                if (GameDataMng.GameInfo.Equip.TryGetValue(v.Key, out o))
                {
                    if (parent != null)
                    {
                        SetPos(ComUICtrl.CreateEquip(parent, o, new Vector3(XStart, _y, _z)), equalSign);
                        total = GetStr(total, string.Format(MLString.HUO_DE_DAO_JU_1, o.Name, v.Value));
                    }

                    // Counts unlocked equipment of the same kind at level 1 or below, and stops
                    // once the required amount is reached. In exchange mode, worn pieces are
                    // skipped.
                    int num = 0;
                    foreach (var a in GameDataMng.UserInfo.userEquip)
                    {
                        if (a.Value.EquipOrgAttr.ID == o.ID &&
                            !a.Value.LockState &&
                            a.Value.Level <= 1)
                        {
                            //大于0表示佩戴了的
                            if (_isDuiHuan && a.Value.Site > 0)
                            {
                                continue;
                            }
                            num++;
                            if (num >= v.Value)
                            {
                                break;
                            }
                        }
                    }
                    // One unmet entry makes the result false, but later entries are still drawn
                    // and appended.
                    flag = flag && num >= v.Value;
                }
            }
        }

        if (bag.Card != null)
        {
            foreach (KeyValuePair<int, int> v in bag.Card)
            {
                CardOrgAttr o;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(v.Key, out o))
                {
                    if (parent != null)
                    {
                        SetPos(ComUICtrl.CreateWuJiang(parent, o, new Vector3(XStart, _y, _z)), equalSign);
                        total = GetStr(total, string.Format(MLString.HUO_DE_DAO_JU_1, o.Name, v.Value));
                    }
                    int num = 0;
                    foreach (var a in GameDataMng.UserInfo.cards)
                    {
                        // Level + 1 <= 1 accepts only cards at level 0 or below.
                        if (a.Value.OrgCardID == o.ID &&
                            a.Value.LockState == false &&
                            a.Value.Level + 1 <= 1)
                        {
                            //大于0表示佩戴了的
                            if (_isDuiHuan && a.Value.UseStatus > 0)
                            {
                                continue;
                            }
                            num++;
                            if (num >= v.Value)
                            {
                                break;
                            }
                        }
                    }
                    flag = flag && num >= v.Value;
                }
            }
        }
        if (bag.Exploit > 0)
        {
            if (parent != null)
            {
                SetPos(ComUICtrl.CreateExploit(parent, new Vector3(XStart, _y, _z)), equalSign);
                total = GetStr(total, string.Format(MLString.HUO_DE_DAO_JU_1, MLString.TALENT_UPDATE_EXPLOIT, bag.Exploit));
            }
            flag = flag && GameDataMng.UserInfo.Exploit >= bag.Exploit;
        }

        if (bag.Item != null)
        {
            foreach (KeyValuePair<int, int> v in bag.Item)
            {
                OneItemInfo o;
                if (GameDataMng.GameInfo.Item.TryGetValue(v.Key, out o))
                {
                    if (parent != null)
                    {
                        SetPos(ComUICtrl.CreateItem(parent, o, new Vector3(XStart, _y, _z)), equalSign);
                        total = GetStr(total, string.Format(MLString.HUO_DE_DAO_JU_1, o.Name, v.Value));
                    }
                    int num;
                    // If the user has none of the item, num stays 0, so any positive requirement
                    // fails.
                    GameDataMng.UserInfo.userItem.TryGetValue(v.Key, out num);
                    flag = flag && num >= v.Value;
                }
            }
        }
        if (bag.Gold > 0)
        {
            if (parent != null)
            {
                SetPos(ComUICtrl.CreateGold(parent, new Vector3(XStart, _y, _z)), equalSign);
                total = GetStr(total, string.Format(MLString.HUO_DE_TONG_QIAN_1, bag.Gold));
            }
            flag = flag && GameDataMng.UserInfo.Gold >= bag.Gold;
        }

        if (bag.YuanBao > 0)
        {
            if (parent != null)
            {
                SetPos(ComUICtrl.CreateYuanBao(parent, new Vector3(XStart, _y, _z)), equalSign);
                total = GetStr(total, string.Format(MLString.YuanBao_Num, bag.YuanBao));
            }
            flag = flag && GameDataMng.UserInfo.YuanBao >= bag.YuanBao;
        }

        // Resets the flag so the next call starts a new group whose first icon gets no plus sign.
        _isFirst = true;
        return flag;
    }

    /// <summary>
    /// Joins parts with a plus. An empty str with A gives A, then A with B gives A+B.
    /// </summary>
    private string GetStr(string str, string add)
    {
        return str + (string.IsNullOrEmpty(str) ? string.Empty : "+") + add;
    }

    /// <summary>
    /// Scales and records an icon, then places a sign to its left. Every icon after the first in a
    /// group gets a plus. The first gets an equals sign only when equalSign is set.
    /// </summary>
    private void SetPos(GameObject obj, bool equalSign = false)
    {
        obj.transform.localScale = new Vector3(0.9f, 0.9f);
        _list.Add(obj);
        if (_isFirst)
        {
            if (equalSign)
            {
                Goblin.CreateSimple(obj.transform, new Vector3(-12.4f, 0, -5), "DuiHuan/="); //=号
            }
            _isFirst = false;
        }
        else
        {
            Goblin.CreateSimple(obj.transform, new Vector3(-12.4f, 0, -5), "DuiHuan/+"); //+号
        }
    }

    private void ResetPos()
    {
        // Shifts all icons so rows with fewer icons sit centred on a four-slot layout. With 3
        // icons, offsetX is (4-3)*22.3/2-6 = 5.15; with 4 it is -6.
        float offsetX = (4 - _list.Count) * _xDis / 2f - 6f;

        for (int i = 0; i < _list.Count; i++)
        {
            _list[i].transform.localPosition += new Vector3(offsetX, 0);
        }
    }
}

/// <summary>
/// Page listing one DuiHuanItem per configs entry under a description header, with tabTip showing
/// time left.
/// </summary>
internal class DuiHuanPage : PageBase
{
    /// <summary>
    /// Must be set before Start; each value becomes one row.
    /// </summary>
    public Dictionary<int, DuiHuanConfig> configs;
    public SpriteText tabTip;
    public int ID;

    private Activity.NoticeInfo noticeInfo;
    private UIScrollList scrollList;
    private CountdownTimer timer = new CountdownTimer();

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Finds the notice whose ID matches ID and caches it. If none matches, it stays null and is
    /// searched again on the next read.
    /// </summary>
    private Activity.NoticeInfo NoticeInfo
    {
        get
        {
            if (noticeInfo == null)
            {
                foreach (KeyValuePair<int, Activity.NoticeInfo> v in GameDataMng.UserInfo.Activity.Notice)
                {
                    if (v.Value.ID == ID)
                    {
                        noticeInfo = v.Value;
                        break;
                    }
                }
            }

            return noticeInfo;
        }
    }

    /// <summary>
    /// Returns 0 for an open activity whose ID falls in 35–54, otherwise -1. For example, an open
    /// ID 40 gives 0 and a closed ID 50 gives -1.
    /// </summary>
    public static int CheckClickNum(int activityID)
    {
        int id = activityID;
        if (UserInfoUtils.IsActivityOpen(activityID))
        {
            if ((id >= 45 && id <= 54) || (id >= 35 && id <= 44))
            {
                return 0;
            }
        }
        return -1;
    }

    public override void Start()
    {
        base.Start();
        // Seeds the timer with the seconds left until the notice's end time. Start needs a
        // matching notice here.
        timer.Seconds = (float)(NoticeInfo.ETime - GameDataMng.UserInfo.CurrentTime);
        topUIs(this.gameObject);
        scrollList = CreateScrollList(34.2f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList");

        foreach (var v in configs)
        {
            UIListItemContainer node = CreateOneNode(v.Value, v.Key);
            if (node != null)
            {
                scrollList.AddItem(node);
            }
        }
    }

    protected override void Update()
    {
        base.Update();
        // tabTip is optional; without it, no countdown is shown.
        if (tabTip == null)
        {
            return;
        }
        // Once the timer reaches zero, the last written text stays in place.
        if (timer.Seconds > 0)
        {
            tabTip.Text = MLString.COMMON_RED + string.Format(MLString.JiangLi_MiZhao_CountDown, ChangeTimeForm.SetTimeInfo_C((int)timer.Seconds));
        }
    }

    private void topUIs(GameObject parent)
    {
        GameObject mDesObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 12.8f, -200f), "TopObj");//描述文字
        GameObject mDescoritionObj = ComUICtrl.CreateObj(mDesObj.gameObject, new Vector3(0f, 37.53764f), "DescrObj");//描述文字
        Goblin mGoblin = Goblin.CreateSimple(mDescoritionObj.transform, new Vector3(-47.84422f, 6.59795f, -1), "Help/newPlayerGuide1", new Rect(46, 0, 222, 250));
        mGoblin.transform.localScale = new Vector3(0.8564152f, 0.8564152f);
        Goblin mDesBgGb = Goblin.Create(mDescoritionObj.transform, "jiangli_txtbg", new Vector3(0f, -2.394394f, -1f), gbd_JiangLi.jiangli_txtbg);//描述文字背景
        var fs = FontSize.BTN;
        var offsetX = -1f;
        // English text uses a different font size and offset, and Vietnamese text gets tighter
        // line spacing.
        if (GameConfig.Language == LanguageType.EN)
        {
            fs = FontSize.None;
            offsetX = -2.3f;
        }
        var descr = ComUICtrl.CreatText(mDesBgGb.gameObject, new Vector3(-28.51283f, 0f, -2f), "Descr", NoticeInfo.Descr, Color.white, fs, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 90f, offsetX);
        if (GameConfig.Language == LanguageType.VN)
        {
            descr.SetLineSpacing(0.9f);
        }
    }

    private UIListItemContainer CreateOneNode(DuiHuanConfig config, int index)
    {
        DuiHuanItem item = ComUICtrl.CreateComponent<DuiHuanItem>(null, Vector3.zero);
        item.Config = config;
        // Passing the page ID lets each row choose exchange or claim mode.
        item.ID = ID;
        return item;
    }
}
