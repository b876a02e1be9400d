/*
 * Draws an equipment slot as a layered sprite (background, item image, frame) with optional grade
 * stars, a dark cover, a lock badge and a head button. The card sprite is built lazily by
 * SetOrgInfo the first time any accessor or Init needs it, from a GB_Goblin_Info prepared with the
 * current equipment. Later equipment changes repaint the existing sprite through UpdateEquip. A
 * click flag set by the head button is cleared in OnEnable, which also refreshes the lock badge.
 * Static helpers map cards, equipment attributes and camp names to lookups, formats and colour
 * tags.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

internal class EquipCommon : MonoBehaviour
{
    /// <summary>
    /// Override for the empty-slot image; when left empty, JianYing builds a path from the
    /// equipment type.
    /// </summary>
    string _jianYing = string.Empty;
    Goblin _blackCover;
    OneEquipInfo _equipInfo;
    bool _wantStar;
    Goblin[] _stars;
    GoblinButton _headBtn;
    Goblin _equipGoblin;
    GB_Goblin_Info _gbInfo;
    /// <summary>
    /// When no equipment is set, true shows only cell 1 (the empty-slot image) and false shows only
    /// cell 2 (the frame).
    /// </summary>
    public bool IsSilhouette = true;
    /// <summary>
    /// Set by the head button wrapper before the caller's action runs; OnEnable clears it and
    /// refreshes the lock badge.
    /// </summary>
    protected bool mHeadClicked = false;
    protected virtual string FramePath
    {
        get
        {
            return "CommonBg/lv_kuang_128_";
        }
    }

    public string JianYing
    {
        get
        {
            // With no override, a null equipment uses type 1 and a type-3 item gives
            // "EquipBG/empty_3".
            if (string.IsNullOrEmpty(_jianYing))
            {
                return "EquipBG/empty_" + (_equipInfo == null ? 1 : _equipInfo.Type);
            }
            return _jianYing;
        }
        set
        {
            _jianYing = value;
            return;
        }
    }

    protected virtual GB_Goblin_Info GbInfo
    {
        get
        {
            // Created on first read and reused, so settings made in SetOrgInfo persist into the
            // sprite built from it.
            return _gbInfo ?? (_gbInfo = new GB_Goblin_Info(gbd_comm.CommonEquip));
        }
    }

    protected bool WantBlack
    {
        set
        {
            // A false value before any cover exists does nothing, so no cover object is created
            // just to be hidden.
            if (value || _blackCover != null)
            {
                if (_blackCover == null)
                {
                    _blackCover = Goblin.CreateSimple(transform, new Vector3(0, 0, -1.5f), @"MainPageInfo/White_BG");
                    _blackCover.transform.localScale = new Vector3(25.75112f, 25.75112f, 1);
                    _blackCover.SetFadeInTime(0);
                }
                // Alpha 10/17 (about 0.59) darkens the slot; clearing leaves the cover object in
                // place for reuse.
                _blackCover.SetCellColor(value ? new UnityEngine.Color(0, 0, 0, 10.0f / 17) : Color.clear);
            }
        }
    }
    public OneEquipInfo EquipInfo
    {
        get
        {
            return _equipInfo;
        }
        set
        {
            _equipInfo = value;
            // SetOrgInfo returns true only when the sprite already existed; on first creation it
            // is drawn from GbInfo, so UpdateEquip would be redundant.
            if (SetOrgInfo())
            {
                UpdateEquip();
            }
            return;
        }
    }

    protected bool WantStar
    {
        set
        {
            // The stored flag is written first so SetGray, SetCommon and SetColor see it; if false
            // and no stars exist yet, none are created.
            if ((_wantStar = value) || _stars != null)
            {
                for (int i = 0; i < Stars.Length; i++)
                {
                    // Stars below the grade are lit: grade 3 lights stars 0 to 2 and clears 3 to
                    // 6; a null equipment clears all seven.
                    if (value && _equipInfo != null && i < _equipInfo.Grade)
                    {
                        Stars[i].SetCellColor(Color.white);
                        continue;
                    }
                    Stars[i].SetCellColor(Color.clear);
                }
            }
        }
    }

    protected Goblin[] Stars
    {
        get
        {
            if (_stars == null)
            {
                // Assigned before the loop, so the nested Stars reads return this array instead of
                // re-entering creation.
                _stars = new Goblin[7];
                for (int i = 0; i < Stars.Length; i++)
                {
                    // Stars run in a row to the right of StarPos, 2.939672 units apart, so star 6
                    // sits about 17.6 units from the first.
                    _stars[i] = Goblin.CreateSimple(transform, StarPos + new Vector3(2.939672f * i, 0), "comm/star3");
                    _stars[i].transform.localScale = new Vector3(.7578909f, .7578909f, 1);
                }
            }
            return _stars;
        }
    }

    public GoblinButton HeadBtn()
    {
        return _headBtn;
    }

    public Goblin EquipGoblin
    {
        get
        {
            // Forces lazy creation so callers never receive a null sprite.
            SetOrgInfo();
            return _equipGoblin;
        }
    }

    protected virtual Vector3 StarPos
    {
        get
        {
            return new Vector3(-10.69927f, -10.55399f, -1);
        }    
    }

    public bool HeadClicked
    {
        set
        {
            mHeadClicked = value;
        }
        get
        {
            return mHeadClicked;
        }
    }

    public Action HeadAct
    {
        get
        {
            return _headBtn.buttonCallBack;
        }
        set
        {
            // The button is attached to the card sprite, so the sprite must exist first; HeadAct
            // and LongPressAction share one button.
            SetOrgInfo();
            if (_headBtn == null)
            {
                _headBtn = GoblinButton.Create(_equipGoblin);
            }
            // Wrapping the action records the click so OnEnable can refresh the lock after the
            // player returns.
            _headBtn.buttonCallBack = () =>
            {
                mHeadClicked = true;
                value();
            };
            return;
        }
    }
    public Action LongPressAction
    {
        set
        {
            SetOrgInfo();
            if (_headBtn == null)
            {
                _headBtn = GoblinButton.Create(_equipGoblin);
            }
            _headBtn.LongPressCallback = value;
            return;
        }
    }
    public Goblin CardGoblin
    {
        get
        {
            SetOrgInfo();
            return _equipGoblin;
        }
    }

    public void Init(int orgID, bool wangStar = false, bool wantBlack = false)
    {
        try
        {
            // An id missing from the equipment table raises KeyNotFoundException, caught below to
            // show an empty slot instead.
            Init(GameInfoHelp.GetOneEquipInfo(GameDataMng.GameInfo.Equip[orgID]), wangStar, wantBlack);
        }
        catch (KeyNotFoundException)
        {
            Init((OneEquipInfo)null, wangStar, wantBlack);
        }
    }

    public void Init(OneEquipInfo equipInfo, bool wantStar = false, bool wantBlack = false)
    {
        // Equipment is assigned first so the star and cover setters read the new grade and find
        // the sprite already built.
        EquipInfo = equipInfo;
        WantStar = wantStar;
        WantBlack = wantBlack;
    }

    protected virtual void UpdateEquip()
    {
        // Mirrors the drawing in SetOrgInfo but paints the existing sprite, used when equipment
        // changes after creation.
        if (_equipInfo == null)
        {
            if (IsSilhouette)
            {
                _equipGoblin.SetCellColor(Color.clear, 0);
                _equipGoblin.SetCellColor(Color.clear, 2);
                _equipGoblin.SetCellColor(Color.white, 1);
            }
            else
            {
                _equipGoblin.SetCellColor(Color.clear, 0);
                _equipGoblin.SetCellColor(Color.white, 2);
                _equipGoblin.SetCellColor(Color.clear, 1);
            }
            _equipGoblin.SetCellTexture(JianYing, 1);
            // An empty slot always uses frame level 1 regardless of any previous grade.
            _equipGoblin.SetCellTexture(FramePath + 1, 2);
            setLockIcon();
        }
        else
        {
            string frame_image = FramePath + SelectFrame(_equipInfo.Grade);
            _equipGoblin.SetCellColor(Color.white, 0);
            _equipGoblin.SetCellColor(Color.white, 1);
            _equipGoblin.SetCellColor(Color.white, 2);
            // Grade 5 of type 2 gives "EquipBG/type_2_4", since background levels stop at 4.
            _equipGoblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", _equipInfo.Type, SelectBGLevel(_equipInfo.Grade)), 0);
            _equipGoblin.SetCellTexture("Equips/" + _equipInfo.Image, 1);
            _equipGoblin.SetCellTexture(frame_image, 2);
            setLockIcon();
        }
    }

    public void SetImage(string imageName)
    {
        _equipGoblin.SetCellTexture("Equips/" + imageName, 1);
    }

    public static int SelectFrame(int grade)
    {
        // Frames stop at level 6: grade 8 gives 6, grade 3 gives 3.
        return Math.Min(grade, 6);
    }

    public static int SelectBGLevel(int grade)
    {
        // Grade 2 gives 2; grades 4 and above all give 4.
        if (grade >= 4)
        {
            return 4;
        }
        return grade;
    }

    protected virtual bool SetOrgInfo()
    {
        // Returns true when the sprite already exists, so the EquipInfo setter knows to repaint
        // instead.
        if (_equipGoblin != null)
        {
            return true;
        }
        if (_equipInfo == null)
        {
            if (IsSilhouette)
            {
                GbInfo.SetCellColor(Color.clear, 0);
                GbInfo.SetCellColor(Color.clear, 2);
                GbInfo.SetCellColor(Color.white, 1);
            }
            else
            {
                GbInfo.SetCellColor(Color.clear, 0);
                GbInfo.SetCellColor(Color.white, 2);
                GbInfo.SetCellColor(Color.clear, 1);
            }
            GbInfo.SetCellTexture(JianYing, 1);
            GbInfo.SetCellTexture(FramePath + 1, 2);
        }
        else
        {
            string frame_image = FramePath + SelectFrame(_equipInfo.Grade);
            GbInfo.SetCellColor(Color.white, 0);
            GbInfo.SetCellColor(Color.white, 1);
            GbInfo.SetCellColor(Color.white, 2);
            GbInfo.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", _equipInfo.Type, SelectBGLevel(_equipInfo.Grade)), 0);
            GbInfo.SetCellTexture("Equips/" + _equipInfo.Image, 1);
            GbInfo.SetCellTexture(frame_image, 2);
            setLockIcon();
        } 

        // Cell 3 of the new sprite is cleared right after creation; cells 0 to 2 carry background,
        // image and frame.
        _equipGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), GbInfo);
        _equipGoblin.SetCellColor(Color.clear, 3);

        return false;
    }

    public virtual void SetGray()
    {
        _equipGoblin.SetGray();
        // Stars are greyed only if they were requested, so greying never creates star sprites on
        // its own.
        if (_wantStar)
        {
            foreach (Goblin star in Stars)
            {
                star.SetGray();
            }
        }
    }
    public virtual void SetCommon()
    {
        _equipGoblin.SetCommon(); 
        if (_wantStar)
        {
            foreach (Goblin star in Stars)
            {
                star.SetCommon();
            }
        }
    }

    public virtual void SetColor(Color color)
    {
        _equipGoblin.SetTotalColor(color);
        // Re-running the star setter with the stored flag sets star colours again from the current
        // grade.
        this.WantStar = _wantStar;
    }

    ///<summary>
    ///刷新装备按钮头像上面的锁
    ///</summary>
    public void setLockIcon()
    {
        // The badge is created on the first locked refresh and afterwards only shown or hidden.
        if(null == _equipInfo)
        {
            if(null != mLockIcon)
            {
                mLockIcon.gameObject.SetActive(false);
            }
            return; 
        }

        if(_equipInfo.LockState)
        {
            if(null == mLockIcon)
            {
                mLockIcon = Goblin.CreateSimple(this.transform, new Vector3(13.2f,13.2f,-5), ComUICtrl.gLockIcon);
                mLockIcon.transform.localScale = new Vector3(.7f, .7f, 1);
            }
            else
            {
                mLockIcon.gameObject.SetActive(true);
            }  
        }
        else
        {
            if(null != mLockIcon)
            {
                mLockIcon.gameObject.SetActive(false);
            }
        }
        return;
    }
    public bool lockActionTip(string tip="")
    {
        // Returns true when the item is locked, showing a 2.5-second popup only if a non-empty tip
        // is given.
        if(_equipInfo.LockState)
        {
            if(string.Empty != tip)
            {
                Tip.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(tip, 2.5f);
            }
            return true;
        }
        return false;
    }

    private Goblin mLockIcon = null;

    void OnEnable()
    {
        // Only refreshes after a head click, so ordinary re-enables skip the lock update.
        if(mHeadClicked)
        {
            mHeadClicked = false;
            setLockIcon();
        }
    }
}
internal static class OneCardExt
{
    public static bool CanBeAwaked(this OneCardInfo cardInfo)
    {
        // Awakening needs grade 1 or more and ComN below 4; then any owned card that qualifies as
        // its awake material makes it true.
        if (cardInfo == null || cardInfo.Grade < 1 || cardInfo.ComN >= 4)
        {
            return false;
        }
        foreach (var kv in GameDataMng.UserInfo.cards)
        {
            OneCardInfo otherCard = kv.Value;
            if (IsAwakedViceCard(otherCard, cardInfo))
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsAwakedViceCard(this OneCardInfo cardInfo, OneCardInfo mainCard)
    {
        // A card cannot serve as its own material; it matches when its base ID equals that of the
        // main card's awake card.
        if (mainCard == null || mainCard.ID == cardInfo.ID)
        {
            return false;
        }
        OneCardInfo viceCardInfo = GetAwakeViceCard(mainCard);
        return viceCardInfo != null && viceCardInfo.GetBaseID() == cardInfo.GetBaseID();
    }

    public static OneCardInfo GetAwakeViceCard(this OneCardInfo cardInfo)
    {
        // The awake material is the card info for the main card's base ID.
        return GameInfoHelp.GetOneCardInfo(cardInfo.GetBaseID());
    }

    public static bool CanBeBrokenThrough(this OneCardInfo cardInfo)
    {
        // Break-through applies only while ComN is from 4 to 7 inclusive.
        if (cardInfo == null || cardInfo.ComN < 4 || cardInfo.ComN >= 8)
        {
            return false;
        }
        foreach (var kv in GameDataMng.UserInfo.cards)
        {
            OneCardInfo otherCard = kv.Value;
            if (otherCard.ID != cardInfo.ID && IsBrokenThroughViceCard(otherCard, cardInfo))
            {
                return true;
            }
        }
        return false;
    }

    public static OneCardInfo GetBreakThroughViceCard(this OneCardInfo cardInfo)
    {
        // GodCardJuexing is keyed by grade minus one, then by current ComN, giving the ComN the
        // material card needs.
        if (GameDataMng.GameInfo.GodCardJuexing.ContainsKey(cardInfo.Grade - 1))
        {
            Dictionary<int, int> juexingMapCopy = GameDataMng.GameInfo.GodCardJuexing[cardInfo.Grade - 1];
            if (juexingMapCopy.ContainsKey(cardInfo.ComN))
            {
                int needComN = juexingMapCopy[cardInfo.ComN];
                // The material ID adds 200 per needed step, capped at 4: base 1001 with needComN 6
                // gives 1801, with 2 gives 1401.
                int viceCardID = cardInfo.GetBaseID() + Math.Min(needComN, 4) * 200;
                OneCardInfo viceCardInfo = GameInfoHelp.GetOneCardInfo(viceCardID);
                // The returned info carries the required ComN so IsBrokenThroughViceCard can
                // compare it with the owned card.
                viceCardInfo.ComN = needComN;
                return viceCardInfo;
            }
        }
        return null;
    }

    public static bool IsBrokenThroughViceCard(this OneCardInfo cardInfo, OneCardInfo mainCardInfo)
    {
        if (mainCardInfo == null || mainCardInfo.ID == cardInfo.ID)
        {
            return false;
        }
        OneCardInfo viceCardInfo = GetBreakThroughViceCard(mainCardInfo);
        // The owned card must share the material's OrgCardID and have exactly the required ComN.
        return viceCardInfo != null && viceCardInfo.OrgCardID == cardInfo.OrgCardID && viceCardInfo.ComN == cardInfo.ComN;
    }
}
internal static class OneEquipExt
{
    public static int GetAttrType(this OneEquipInfo equipInfo)
    {
        // Types 2 and 3 swap; every other type maps to itself.
        if (equipInfo.Type == 2)
        {
            return 3;
        }
        else if (equipInfo.Type == 3)
        {
            return 2;
        }
        return equipInfo.Type;
    }

    public static string GetMainAttribute(this OneEquipInfo equipInfo)
    {
        if (equipInfo.Type == (int)EquipType.WuQi)
        {
            return MLString.EquipAttr_GongJiFormat;
        }
        else if (equipInfo.Type == (int)EquipType.BaoWu)
        {
            return MLString.EquipAttr_ShengMingFormat;
        }
        else if (equipInfo.Type == (int)EquipType.FangJu)
        {
            return MLString.EquipAttr_FangYuFormat;
        }
        // Types other than the three listed get a generic two-value format.
        return "{0} --> {1}";
    }

    /// <summary>
    /// Looks the type up in MinorAttrNameConfig, logging and returning null when the table is null
    /// or lacks the key.
    /// </summary>
    public static MinorAttrInfo GetMinorAttr1(this int minorType)
    {
        MinorAttrInfo minorAttrInfo;
        Dictionary<int, MinorAttrInfo> MinorAttrNameConfig = GameDataMng.GameInfo.MinorAttrNameConfig;
        if (MinorAttrNameConfig != null && MinorAttrNameConfig.TryGetValue(minorType, out minorAttrInfo))
        {
            return minorAttrInfo;
        }
        else
        {
            MyDebug.LogError("Cannot find minor attribute by type : " + minorType);
        }
        return null;
    }

    public static string GetMinorAttr2(this OneEquipInfo equipInfo, int minorType)
    {
        // Only the four listed minor types have names; others log an error and return an empty
        // string.
        if (minorType == (int)EquipMinorAttrType.Handsome)
        {
            return MLString.EquipAttr_MingZhong2;
        }
        else if (minorType == (int)EquipMinorAttrType.Rare)
        {
            return MLString.EquipAttr_BaoJi2;
        }
        else if (minorType == (int)EquipMinorAttrType.Computer)
        {
            return MLString.EquipAttr_ShanBi2;
        }
        else if (minorType == (int)EquipMinorAttrType.Swordsman)
        {
            return MLString.EquipAttr_RenXing2;
        }
        MyDebug.LogError("Cannot find minor attribute by type : " + minorType);
        return string.Empty;
    }

    public static string GetMinorAttrStrFormat(this OneEquipInfo equipInfo, int minorType)
    {
        if (minorType == (int)EquipMinorAttrType.Handsome)
        {
            return MLString.EquipAttr_MingZhongFormat;
        }
        else if (minorType == (int)EquipMinorAttrType.Rare)
        {
            return MLString.EquipAttr_BaoJiFormat;
        }
        else if (minorType == (int)EquipMinorAttrType.Computer)
        {
            return MLString.EquipAttr_ShanBiFormat;
        }
        else if (minorType == (int)EquipMinorAttrType.Swordsman)
        {
            return MLString.EquipAttr_RenXingFormat;
        }
        MyDebug.LogError("Cannot find minor attribute by type : " + minorType);
        // Unknown types fall back to a single-value format so callers can still format the value.
        return "{0}";
    }

    public static string GetMinorAttrStrFormat2(this OneEquipInfo equipInfo, int minorType)
    {
        if (minorType == (int)EquipMinorAttrType.Handsome)
        {
            return MLString.EquipAttr_MingZhongFormat2;
        }
        else if (minorType == (int)EquipMinorAttrType.Rare)
        {
            return MLString.EquipAttr_BaoJiFormat2;
        }
        else if (minorType == (int)EquipMinorAttrType.Computer)
        {
            return MLString.EquipAttr_ShanBiFormat2;
        }
        else if (minorType == (int)EquipMinorAttrType.Swordsman)
        {
            return MLString.EquipAttr_RenXingFormat2;
        }
        MyDebug.LogError("Cannot find minor attribute by type : " + minorType);
        // Unknown types fall back to a two-value format matching the known ones.
        return "{0} --> {1}";
    }
}
public class ZhenYing
{
    /// <summary>
    /// Both arrays are indexed by the ZhenYingType value, with index 0 left empty.
    /// </summary>
    static string[] ZhenYingName = { string.Empty, MLString.WEI, MLString.SHU, MLString.WU, MLString.QUN };
    static string[] ZhenYingColors = { string.Empty, "[#FF3E24FF]", "[#69E53DFF]", "[#11A3F7FF]", "[#EEB519FF]" };

    public static string getName(ZhenYingType zy)
    {
        return ZhenYingName[(int)zy];
    }

    static string getColorString(ZhenYingType zy)
    {
        return ZhenYingColors[(int)zy];
    }

    public static String getColorName(ZhenYingType zy)
    {
        // Prefixes the name with its colour tag so the text renders in the camp's colour.
        return getColorString(zy) + getName(zy);
    }
}
