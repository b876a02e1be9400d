/*
 * Makes an ImageButton blink between its original texture path and that path with "_5" added while
 * a callback returns 1, and sets the original path back when it returns 0. Other return values
 * leave the button as it is. Start caches the button and its path and guards itself with m_Start,
 * so stopChange and StartChange can call it early.
 */
using UnityEngine;
using System;
public class ChangeImageButton : MonoBehaviour
{
	private int iButtonState = 1;		//按钮状态 目前只做1和x之间的状态改变
	private int change = 4;	   //自定义更换状态
	
	private float fStartTime = 0;	//开始时间
	public float fTimeStep = 0.25f;	//时间变化间隔
	
	private ImageButton changeImageBtn;	//更换状态的按钮
	private Func<int> fcUpdate; //更新流程函数
	string textPath;
	public bool changeable = true;
	
	public ChangeImageButton()
	{
	}

	bool m_Start = false;

	private void Start ()
	{
		if (m_Start)
		{
			return;
		}
		m_Start = true;
		changeImageBtn = gameObject.GetComponent<ImageButton>();
		
		fStartTime = Time.time;
		
		MyDebug.Assert(changeImageBtn != null, "Assert error!");
		
		textPath = changeImageBtn.TextPath;
	}
	
	private void Update ()
	{
		if (fcUpdate != null && changeable)
		{
			int flag = fcUpdate(); //调用函数取得返回值
			
			if (flag == 1)
			{
				//近段时间闪烁一次
				if (Time.time - fStartTime >= fTimeStep)
				{
					fStartTime = Time.time;
					// Swaps at most once per fTimeStep seconds; comparing TextPath with the
					// suffixed form picks the other path.
					changeImageBtn.SetTextureDynamic(changeImageBtn.TextPath == textPath + "_5" ? textPath : textPath + "_5");
				}
			}
			else if (flag == 0)
			{
				changeImageBtn.TextPath = textPath;
			}
			
		}
	}
	
	public void stopChange()
	{
		// Calling Start here makes sure the cached button and path exist even before Unity runs
		// Start.
		Start ();
		changeable = false;
		changeImageBtn.SetTextureDynamic(textPath);
	}

	public void StartChange()
	{
		Start ();
		changeable = true;
		changeImageBtn.SetTextureDynamic(textPath);
	}
	
	//设置回调函数 若不设置默认原按钮效果
	public void SetFucUpdate(Func<int> fcUpdate,float fTimeStep = 0.25f,int change = 4,bool changable = true)
	{
		this.fcUpdate = fcUpdate;
		this.fTimeStep = fTimeStep;
		this.change = change;
		this.changeable = changable;
	}
}
