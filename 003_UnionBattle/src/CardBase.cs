/*
 * Base card view built from one composite goblin whose cells hold the background, portrait, frame,
 * arm icon and a dark overlay. SetOrgInfo creates that goblin on demand, reached from CardGoblin,
 * HeadAct, LongPressAction and UpdateCtrl. Init stores the record and the black-overlay flag, then
 * UpdateCtrl restyles every cell from them. Virtual members let subclasses swap the frame set and
 * layout info and add pieces of their own.
 */
using System;
using System.Collections.Generic;

 using ProtoBuf;

/// <summary>
/// 抽象的卡片基类
/// </summary>
public class CardBase : UnityEngine.MonoBehaviour {

    protected bool WantBlack = false;
    
    private GoblinButton _headBtn;

    private Goblin _mCardGoblin;

    private GB_Goblin_Info _gbInfo;

    private OneCardInfo _cardInfo;

    // 神卡tip文本
    protected SpriteText ShenkaTip;
        
    public bool IsSilhouette = false;


    public string JianYing = "Card/Head/jianyin";

    public CardBase()
    {
        this.Selected = false;
    }

    protected virtual string FramePath
    {
        get
        {
            return "CommonBg/lv_kuang_128_";
        }
    }

    protected virtual GB_Goblin_Info GbInfo
    {
        get
        {
            // Built on first read and cached in _gbInfo.
            return _gbInfo ?? (_gbInfo = new GB_Goblin_Info(gbd_comm.CommonCard));
        }
    }

    public GoblinButton HeadBtn()
    {
        return _headBtn;
    }

    /// <summary>
    /// Unlike CardGoblin, this does not create the goblin, so it returns null before Init or a
    /// CardGoblin read.
    /// </summary>
    public Goblin MCardGoblin
    {
        get
        {
            return _mCardGoblin;
        }
    }

    public bool Selected
    {
        get;
        set;
    }

    public Action HeadAct
    {
        set
        {
            // SetOrgInfo creates a goblin unconditionally, so every caller checks for null first
            // to avoid making a second one.
            if (_mCardGoblin == null)
            {
                SetOrgInfo();
            }
            if (_headBtn == null)
            {
                _headBtn = GoblinButton.Create(_mCardGoblin);
            }
            _headBtn.buttonCallBack = value;
        }
    }

    public Action LongPressAction
    {
        set
        {
            if (_mCardGoblin == null)
            {
                SetOrgInfo();
            }
            if (_headBtn == null)
            {
                _headBtn = GoblinButton.Create(_mCardGoblin);
            }
            _headBtn.LongPressCallback = value;
        }
    }

    public Goblin CardGoblin
    {
        get
        {
            if (_mCardGoblin == null)
            {
                SetOrgInfo();
            }
            return _mCardGoblin;
        }
    }

    public OneCardInfo CardInfo
    {
        get
        {
            return _cardInfo;
        }
    }

    /// <summary>
	/// 初始化
	/// </summary>
	/// <param name="OrgId">内部ID</param>
    /// <param name="wantBlack">是否要黑色背景</param>
	public void Init(int orgID, bool wantBlack)
	{
        try
        {
            // An unknown orgID throws KeyNotFoundException, which falls back to an empty card with
            // the same overlay setting.
            this.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[orgID]), wantBlack);
        }
        catch (KeyNotFoundException)
        {
            this.Init(null, wantBlack);
        }
	}

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="cardInfo">卡片信息</param>
    /// <param name="wantBlack">是否要黑色背景</param>
    public void Init(OneCardInfo cardInfo, bool wantBlack = false)
    {
        _cardInfo = cardInfo;
        this.WantBlack = wantBlack;
        if (this.ShenkaTip == null)
        {
            this.ShenkaTip = ComUICtrl.CreatText(this.gameObject, new UnityEngine.Vector3(9.226955f, -10.74352f, -5.0f), "shenka", string.Empty, UnityEngine.Color.red);
            FadeInAndOut red = this.ShenkaTip.gameObject.AddComponent<FadeInAndOut>();
            red.speed = 1f;
        }
        UpdateCtrl();
    }

    protected virtual void UpdateCtrl()
    {
        if (_mCardGoblin == null)
        {
            SetOrgInfo();
        }

        // The XiaoHei cell is restyled on every refresh: translucent black with alpha about 0.39
        // when WantBlack is set, transparent otherwise.
        _mCardGoblin.SetCellColor(WantBlack ? new UnityEngine.Color(0, 0, 0, 0.392156862f) : UnityEngine.Color.clear, (int)CommonCard_Index.XiaoHei);
        if (_cardInfo == null)
        {
            // With no record, IsSilhouette puts the JianYing image in the Bg cell and hides the
            // portrait and frame; without it only the frame is drawn. Both cases use frame number
            // 1 and hide the arm icon.
            if (this.IsSilhouette)
            {
                _mCardGoblin.SetCellColor(UnityEngine.Color.white, (int)CommonCard_Index.Bg);
                _mCardGoblin.SetCellColor(UnityEngine.Color.clear, (int)CommonCard_Index.Bottom);
                _mCardGoblin.SetCellColor(UnityEngine.Color.clear, (int)CommonCard_Index.Frame);
                _mCardGoblin.SetCellTexture(this.JianYing, (int)CommonCard_Index.Bg);
            }
            else
            {
                _mCardGoblin.SetCellColor(UnityEngine.Color.clear, (int)CommonCard_Index.Bg);
                _mCardGoblin.SetCellColor(UnityEngine.Color.clear, (int)CommonCard_Index.Bottom);
                _mCardGoblin.SetCellColor(UnityEngine.Color.white, (int)CommonCard_Index.Frame);
            }
            _mCardGoblin.SetCellColor(UnityEngine.Color.clear, (int)CommonCard_Index.Arm);
            _mCardGoblin.SetCellTexture(FramePath + 1, (int)CommonCard_Index.Frame);
            if (this.ShenkaTip != null)
            {
                this.ShenkaTip.Text = string.Empty;
            }
        }
        else
        {
            // Grade 3 gives "CommonBg/lv_kuang_128_3" here; a subclass that overrides FramePath
            // changes only the prefix.
            string path = FramePath + SelectFrame(_cardInfo.Grade);
            _mCardGoblin.SetCellColor(UnityEngine.Color.white, (int)CommonCard_Index.Bg);
            _mCardGoblin.SetCellColor(UnityEngine.Color.white, (int)CommonCard_Index.Bottom);
            _mCardGoblin.SetCellColor(UnityEngine.Color.white, (int)CommonCard_Index.Frame);
            _mCardGoblin.SetCellColor(UnityEngine.Color.white, (int)CommonCard_Index.Arm);
            _mCardGoblin.SetCellTexture("Card/Bg/" + _cardInfo.ImageBg, (int)CommonCard_Index.Bg);
            _mCardGoblin.SetCellTexture("Card/Head/" + _cardInfo.Image, (int)CommonCard_Index.Bottom);
            _mCardGoblin.SetCellTexture(path, (int)CommonCard_Index.Frame);
            // The icon name comes from the arm entry looked up by the card's ArmsID.
            _mCardGoblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[_cardInfo.ArmsID].Image, (int)CommonCard_Index.Arm);
            // ComN above 4 is shown as a red "+n" tip, so ComN 6 gives "+2"; otherwise the tip is
            // cleared.
            if (_cardInfo.ComN > 4)
            {
                if (this.ShenkaTip != null)
                {
                    this.ShenkaTip.Text = "+" + (_cardInfo.ComN - 4);
                }
            }
            else
            {
                if (this.ShenkaTip != null)
                {
                    this.ShenkaTip.Text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// 设置卡图
    /// </summary>
    public void SetImage(string imageName)
    {
        // The card goblin must already exist, so Init or a CardGoblin read has to come first.
        _mCardGoblin.SetCellTexture("Card/Head/" + imageName, 0, 0, 0.5f);
    }

    /// <summary>
    /// 根据星级来选择卡片框体颜色
    /// </summary>
    /// <param name="grade">星星数</param>
    /// <returns>框体编号</returns>
    public static int SelectFrame(int grade)
    {
        // Caps the frame number at 5: grades 5 and above all use frame 5, and lower grades pass
        // through unchanged.
        if (grade >= 5)
        {
            return 5;
        }
        return grade;
    }

    protected virtual void SetOrgInfo()
    {
        _mCardGoblin = Goblin.Create(transform, "card", new UnityEngine.Vector3(0, 0, -0.5f), GbInfo);
        _mCardGoblin.SetFadeInTime(0);
    }

    /// <summary>
    /// Virtual so that a subclass can gray its card differently; CardBig replaces this with a
    /// shader swap.
    /// </summary>
    public virtual void SetGray()
    {
        _mCardGoblin.SetGray();
    }

    public virtual void SetCommon()
    {
        _mCardGoblin.SetCommon();
    }

    public virtual void SetColor(UnityEngine.Color color)
    {
        _mCardGoblin.SetTotalColor(color);
    }
}
