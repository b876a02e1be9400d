using UnityEngine;
using System;

public class ChangeStateButton : MonoBehaviour
{
    /// <summary>
    /// What the update function returns: selected blinks the button, unselected keeps it in state
    /// 1, finished leaves it as it is.
    /// </summary>
    public enum EEffectState
    {
        unselected = 0,
        selected = 1,
        finished = 2,
    }

    private int iButtonState = 1;		//按钮状态 目前只做1和x之间的状态改变
	private int change = 4;	   //自定义更换状态

	private float fStartTime = 0;	//开始时间
	public float fTimeStep = 0.25f;	//时间变化间隔
	
	private StateButton changeStateBtn;	//更换状态的按钮

	private Func<int> fcUpdate; //更新流程函数

	public ChangeStateButton()
    {
	}

	private void Start ()
	{
		changeStateBtn = gameObject.GetComponent<StateButton>();
		fStartTime = Time.time;
		
		MyDebug.Assert(changeStateBtn != null, "Assert error!");
	}

	/// <summary>
	/// The callback decides each frame: 1 blinks, 0 resets to state 1, and any other value leaves
	/// the button unchanged.
	/// </summary>
	private void Update ()
	{
        if (fcUpdate != null)
        {
            int flag = fcUpdate(); //调用函数取得返回值

            if (flag == 1)
            {
                //近段时间闪烁一次
                if (Time.time - fStartTime >= fTimeStep)
                {
                    fStartTime = Time.time;
                    // Shows the current state, then flips it between 1 and change for the next
                    // tick.
                    changeStateBtn.SetButtonStateForce(iButtonState);
                    iButtonState = (iButtonState == 1 ? change : 1);
                }
            }
            else if (flag == 0)
            {
                // Forces state 1 every frame while the callback returns 0.
                iButtonState = 1;
                changeStateBtn.SetButtonStateForce(iButtonState);
            }

        }
	}

	//设置回调函数 若不设置默认原按钮效果
	public void SetFucUpdate(Func<int> fcUpdate,float fTimeStep = 0.25f,int change = 4)
	{
		this.fcUpdate = fcUpdate;
		this.fTimeStep = fTimeStep;
		this.change = change;
	}
}
