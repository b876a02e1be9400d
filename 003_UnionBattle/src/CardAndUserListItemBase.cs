/*
 * Abstract list row that shows one card portrait beside a name line and a level line. Subclasses
 * supply the text, the card's org id and a VIP level. aAwake builds the fixed widgets on the
 * inherited GB_Bg background, and Start2 then fills them through updateCtrls. Subclasses can also
 * rebuild the VIP marker and the name highlight or add buttons through the helpers below.
 */
using System;

using UnityEngine;
using ProtoBuf;

public abstract class CardAndUserListItemBase : UIEffectListItem
{
	protected CardCommon m_MainGB = null;
	protected GameObject goVipMarker = null;
	
	protected SpriteText titleName = null; // 1行为卡片名字或玩家名字
	protected SpriteText rankText = null;
	public SpriteText level = null;

	public  AsyncTextureSprite PingZhiKuang  = null ;
	public AsyncTextureSprite zhenYingLevel = null;
	public GoblinButton cardButton = null;

	protected Goblin[] markerJueXing = new Goblin[4];//4个觉醒显示图标状态

	protected float VIP_X = -4.639568f ;
	private static float HEAD_Y;
	protected float y1 = 12.48964f ;
	protected float y2 = 3.670116f ;
	protected float y3 = - 5.65976f ;
	protected float x1 = - 30.7868f ;
	protected float x2 = 52.78616f;
	protected float z = - 1;
	protected Vector3 VIP_Pos = new Vector3(7.479915f, 13.81418f, -5f) ;
	protected static float TEXT_X = -22 ;
	protected static float TEXT_Y = -11 ;
	protected static float TEXT_Z = -4  ;
	protected float Tex_X_Dis = 53.25f ;
	protected static float Tex_Y_Dis = -8f ;
	protected Vector3 scale = new Vector3(1.2f,1.2f,1f) ;
    protected static float Name_Value_Dis = 15f;
	private static float HEAD_X = -210f;

    protected abstract string Title { get; }

    protected abstract string Level { get; }

    protected virtual string Rank { get { return string.Empty; } }

    protected abstract int DrawCardOrgId { get; }
	
	protected abstract int Vip { get; }
	
	protected virtual int StarNum { get { return 0; } }

    public CardCommon MainGB
	{
		get {
            return m_MainGB;
        }
	}

	/// <summary>
	/// Aliases the inherited GB_Bg, so assigning title in aAwake sets the background that the other
	/// widgets are parented to.
	/// </summary>
	protected Goblin title
    {
        get { return GB_Bg; }
        set { GB_Bg = value; }
    }

    protected string colorGreen
    {
        get { return ComUICtrl.ColorTransform(93, 254, 56); }
    }
	
	private GameObject mNameBlinkObj = null;//VIP背景光
    public override void aAwake()
    {
        base.aAwake();

        // 分割线
        title = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");

		// GB_Bg was set through title just above, so this label and every later widget hang off
		// that background.
		titleName = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-25.68565f, y1, TEXT_Z), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

		level = ComUICtrl.CreatText(GB_Bg.gameObject , 	new Vector3(41.9383f,y1,TEXT_Z),	"level",	string.Empty);

		m_MainGB = ComUICtrl.CreateComponent<CardCommon>(GB_Bg.transform, new Vector3(-50.56438f,0.7987518f,-1f)) ;
		m_MainGB.transform.localScale = new Vector3(0.8088f,0.8088f,1f);
		
		// Tapping the portrait calls OnButtonHeadCallback, which does nothing unless a subclass
		// overrides it.
		m_MainGB.HeadAct = OnButtonHeadCallback;

		zhenYingLevel = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(GB_Bg.gameObject, new Vector3(HEAD_X, HEAD_Y - 88f, -3f));//用于显示玩家的阵营等级
		// A zero scale keeps this sprite invisible when it is created.
		zhenYingLevel.transform.localScale = Vector3.zero;
    }

    public override void Start2()
    {
        base.Start2();
        updateCtrls();
    }

	public virtual void updateCtrls()
	{
		titleName.Text = this.Title;
		// A null Level gives an empty label; any other value is formatted with DENG_JI3.
		level.Text = Level == null ? string.Empty : String.Format(MLString.DENG_JI3,Level); //等级 ：
		
		// ContainsKey guards the lookup, so an unknown DrawCardOrgId draws the portrait as an
		// empty card instead of throwing.
		if (GameDataMng.GameInfo.CardAllInfo.ContainsKey(DrawCardOrgId))
		{
			CardOrgAttr drawCard = GameDataMng.GameInfo.CardAllInfo[DrawCardOrgId];
			OneCardInfo oci = GameInfoHelp.getOneCardInfo(drawCard);
			m_MainGB.Init(oci, true, false);
		}
		else
		{
			m_MainGB.Init(null, true, false);
		}
	}
		
	/// <summary>
	/// 根据等级选择卡片框体
	/// </summary>
	/// <param name="grade"></param>
	/// <returns></returns>
	protected int SetlectKuangID(int grade)
	{
		// Clamps a grade into 1..4: grade 0 gives 1, 3 stays 3, and 6 gives 4.
		if (grade <= 1)
		{
			return 1;
		}
		else if (grade >= 4)
		{
			return 4;
		}
		return grade;
	}
	
    protected virtual void OnButtonHeadCallback()
    {
    }

    protected TexButton CreateLeftButton(string btnText, Action callBack)
    {
        // Parented to the row object, whereas CreateRightButton parents to GB_Bg, so the two
        // positions are relative to different transforms.
        return ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-4.5f, -9.193104f, TEXT_Z), callBack, btnText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
    }

    protected TexButton CreateRightButton(string btnText, Action callBack)
    {
        TexButton btn = ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(42.30344f, -9.193104f, TEXT_Z), callBack, btnText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        return btn;
    }

    protected StateButton CreateSelectButton(Action callBack)
    {
        return ComUICtrl.CreateStateButton(this.gameObject, new Vector3(54.69092f, -44.02335f, TEXT_Z), "CardGroupItem/ListSelect", callBack);
    }
    
	protected void createVipMarker()
	{
		// The old marker is destroyed first, so repeated calls never stack markers. A new one is
		// made only when Vip is above 0, and it hangs off the portrait's transform.
		if (goVipMarker != null)
		{
			GameObject.DestroyImmediate(goVipMarker);
			goVipMarker = null;
		}

		int vip = this.Vip;
		if (vip > 0)
		{
			goVipMarker = 
				ComUICtrl.createVipMarker(
				vip,
				VIP_Pos,
				m_MainGB.transform);
		}
	}

	/// <summary>
	/// 玩家名字旁添加按钮类似VIP闪烁
	/// </summary>
	protected void createVIPBlinkBg()
	{
		// Like createVipMarker, this replaces any previous object, but it creates one for every
		// Vip value. The new object is offset along x by half the name text's boundary width.
		if (mNameBlinkObj != null)
		{
			GameObject.DestroyImmediate(mNameBlinkObj);
			mNameBlinkObj = null;
		}
		
		int vip = this.Vip;
		mNameBlinkObj = ComUICtrl.createTextBlinkBg(titleName.gameObject, new Vector3(titleName.boundary.x/2, 0, 0), vip);
	}
}
