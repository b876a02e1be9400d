/*
 * Base for every platform helper. The virtual methods default to the shared Java bridge through
 * the imp* methods, and subclasses override the ones they route to their own Java class. Every
 * subclass must implement OnLogin for the SDK login result. All imp* methods use one static
 * AndroidJavaClass that only impInitSdk creates, so Init must run before Login, Logout,
 * SwitchAccount, EnterUserCenter or the session and debug queries.
 */
using UnityEngine;

/// <summary>
/// 平台帮助父类，所有平台处理方法会继承自该父类
/// 开发者请关注 Login() 和 OnLogin() 两个方法，前者是登录开始时执行，后者是收到游戏服务器返回数据后执行。
/// OnLogin() 内执行的方法，如果涉及到场景变化，需要使用 UpdateGameInfoPanel.LoginAction = Action; 来进行延后处理。
/// 当开始登录的时候，程序会发送某些版本信息到游戏服务器请求验证，请求成功的时候，服务器会发送验证请求，此时就会执行 UpdateGameInfoPanel.LoginAction 方法了。
/// </summary>
public abstract class PlatformHelper
{


	public const int eExtraInfo_ServerName = 0; //区服
	public const int eExtraInfo_RoleName = 1; //角色


    public abstract void OnLogin(string data);

    protected PlatformHelper()
    {
    }

    /// <summary>
    /// Static, so one instance is shared by every helper object. It is reassigned each time
    /// impInitSdk runs.
    /// </summary>
    private static AndroidJavaClass platHelperJavaClass = null;
    

    /**********virtual methods***********/

    //初始化SDK
    public virtual void Init()
    {
        impInitSdk();
    }

    //显示登录界面
    public virtual void Login()
    {
        impLogin( false );
    }

	//判断是否登录
	public virtual bool IsLogin()
	{
		return false;
	}

	public virtual void QuickLogin()
	{

	}

    //执行退出登录方法
    public virtual void Logout()
    {
        impLogout();
    }

    //执行切换用户登录方法
    public virtual void SwitchAccount()
    {
        impLogin(true);
    }

    public virtual void EnterUserCenter() 
    {
       impEnterUserCenter();
    }

	/// <summary>
	/// Write-only. Setting it to false lets CheckUpdate run its update step again.
	/// </summary>
	public bool CheckUpdateState{
		set{
			this.isCheckUpdate = value;
		}
	}

	protected bool isCheckUpdate = false;
	//检查更新模块可以重载此方法来自定义更新操作
	public virtual void CheckUpdate()
	{
		// The flag is set before the page lookup, so repeat calls do nothing until
		// CheckUpdateState resets it.
		if( !isCheckUpdate ){
			this.isCheckUpdate = true;

			//UpdateVersion
			GameObject updatePageRoot = GameObject.Find( "CheckVersionUpdatePage" );
			if( updatePageRoot != null ){
				// Places the UpdateVersion panel under the found object, 200 units back along z,
				// since Vector3.back is (0,0,-1).
				MyPanelBase.CreatePanel<UpdateVersion>(updatePageRoot.transform , Vector3.back * 200 );
			}else{
				PagesRoot.CreatePageAtRoot<ExtDataUp>();
			}
		}
	}

    //退出游戏时调用的方法
    public virtual void OnLogout()
    {
    }

    //绑定账户
    public virtual void Bind()
    {
    }

    public virtual void OnBind(string data)
    {

    }

    public virtual bool IsBind()
    {
        return false;
    }
	
	public virtual void Analysis(int eventId)
	{
		
	}

	//刷新账户按钮
    protected void refleshAccountButton()
    {
        GameObject settingPage = GameObject.Find("SettingPage");
        // GameObject.Find only finds active objects, so nothing is sent when no active SettingPage
        // exists.
        if (settingPage != null)
        {
            settingPage.SendMessage("RefleshAccountButton");
        }
    }

    /*************************************/







    /************final methods************/
    protected void impInitSdk()
    {
        platHelperJavaClass = new AndroidJavaClass("com.lorberen.platform.platHelper");
        platHelperJavaClass.CallStatic("InitSDK");
    }

    protected void impLogin( bool bForce = false )
    {
        // bForce is passed on to the Java Login method. SwitchAccount sends true and Login sends
        // false.
        platHelperJavaClass.CallStatic("Login", bForce);
    }

    protected void impLogout()
    {
        platHelperJavaClass.CallStatic("Logout");
    }

    protected string impGetSID()
    {
        return platHelperJavaClass.CallStatic<string>("GetSessionId");
    }

    protected void impEnterUserCenter()
    {
        platHelperJavaClass.CallStatic("EnterUserCenter");
    }

    protected bool impGetDebugMode()
    {
         return platHelperJavaClass.CallStatic<bool>("GetDebugMode");
    }

	public void SetExtraInfo(int id , string val ){
	}

    /*************************************/
}
