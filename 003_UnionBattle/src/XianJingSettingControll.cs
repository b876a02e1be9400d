/*
 * A per-city trap-count control with a count label and plus and minus image buttons. SetFuBingNum
 * should run before Start, which copies the stored count into the label. Each click calls the
 * page's callback with the stored city ID and this control. The JiaBtn and JianBtn setters create
 * their button on first use, so the page may set them before or after Start. Start creates only
 * the buttons still missing.
 */
using UnityEngine;
using System;

/// <summary>
/// 陷井设置组件
/// 设置本控件的时候是设置到一个组件控件上
/// </summary>
public class XianJingSettingControll : MyPanelBase
{
	private SpriteText fuBingNum;
	private SpriteText fuBingNumValue;
	private ImageButton jiaBtn;
	private ImageButton jianBtn;
	private int cityID;
	/// <summary>
	/// Initial count only. Later changes go through FuBingNumValue and are not stored back here.
	/// </summary>
	private int xianJingNumRef;
	private Action<int, XianJingSettingControll> addNumCallBack;
	private Action<int, XianJingSettingControll> jianNumCallBack;

	/// <summary>
	/// 陷井数量显示值
	/// </summary>
	/// <value>The fu bing number value.</value>
	public string FuBingNumValue {
		set {
			// Before Start the label does not exist yet, so values set then are dropped.
			if(fuBingNumValue){
				fuBingNumValue.Text = value;
			}
		}
	}

	/// <summary>
	/// 加号按钮
	/// </summary>
	/// <value>The jia button.</value>
	public bool JiaBtn {
		set {
			if(jiaBtn == null) {
				jiaBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0, 0, 0), "CommonBtnUI/bottonjia", IncreaseXianJingNum);
				jiaBtn.transform.localPosition = new Vector3(25.235f, -8.6687f, 0f);
				// Both button setters repeat this assignment after creation, so the button always
				// ends with the passed value.
				jiaBtn.controlIsEnabled = value;
			}
			jiaBtn.controlIsEnabled = value;
		}
	}

	/// <summary>
	/// 减号按钮
	/// </summary>
	/// <value>The jian button.</value>
	public bool JianBtn {
		set {
			if(jianBtn == null) {
				jianBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0, 0, 0), "CommonBtnUI/bottonjian", JianXianJingNum);
				jianBtn.transform.localPosition = new Vector3(-2.7f, -8.6687f, 0f);
				jianBtn.controlIsEnabled = value;
			}

			jianBtn.controlIsEnabled = value;
		}
	}


	public int CityID {
		get {
			return cityID;
		}
	}

	public override void Start ()
	{
		base.Start ();
		fuBingNum = ComUICtrl.CreatText(this.gameObject, new Vector3(40.8473f, 12.1953f, -5), "FuBingNum", MLString.XIAN_JING, Color.white, FontSize.SML);
		fuBingNumValue = ComUICtrl.CreatText(fuBingNum.gameObject, new Vector3(fuBingNum.TotalWidth, 0, -5), "fuBingNumValue", xianJingNumRef.ToString(), Color.white, FontSize.None);
		if(jiaBtn == null){
			jiaBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0, 0, 0), "CommonBtnUI/bottonjia", IncreaseXianJingNum);
			jiaBtn.transform.localPosition = new Vector3(25.235f, -8.6687f, 0f);
		}

		// The minus button is built here through its property when the count is 3 or more.
		if(xianJingNumRef >= 3)
		{
			jiaBtn.controlIsEnabled = false;
			JianBtn = true;
		}

        // Builds the minus button only if neither the JianBtn setter nor the count branch above
        // has already made it.
        if (jianBtn == null)
        {
            jianBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0, 0, 0), "CommonBtnUI/bottonjian", JianXianJingNum);
            jianBtn.transform.localPosition = new Vector3(-2.7f, -8.6687f, 0f);
        }
	}

	public void SetFuBingNum(int cityID, int xianJingNumRef = 0, Action<int, XianJingSettingControll> addNumCallBack = null, Action<int, XianJingSettingControll> jianNumCallBack = null)
	{
		this.cityID = cityID;
		this.xianJingNumRef = xianJingNumRef;
		this.addNumCallBack = addNumCallBack;
		this.jianNumCallBack = jianNumCallBack;
	}

	private void IncreaseXianJingNum()
	{
		// An add callback must have been passed to SetFuBingNum. Its default null would throw
		// here.
		addNumCallBack(cityID, this);
	}

	private void JianXianJingNum()
	{
		jianNumCallBack(cityID, this);
	}
}
