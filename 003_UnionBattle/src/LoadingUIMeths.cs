/*
 * Builds the game's opening login screen and carries the player from it into the game. Start calls
 * CheckUpdateInfo, which either shows a version-update text box first or goes straight to
 * LoginStart. LoginStart picks one screen builder (myStart, tpStart, uStart, ifengStart or
 * cmccStart) from editor state, GameConfig.ThirdParty, GameConfig.curConfig and
 * GameConfig.PlatformType. Each builder lays out a start button, a server button and account
 * controls, and their handlers call setCurServer before any login path: myLogin/LoginRequest,
 * cmccLogin, a quick-register request or a platform helper. The static
 * lastLoginUsername/lastLoginPassword carry credentials from the request to LogInSucceed, which
 * saves them in LoginHistory and starts the in-game UI.
 */
using UnityEngine;
using LitJson;

public class LoadingUIMeths : PageBase
{
	/// <summary>
	/// These overrides give PageBase a non-black background from ShouYe/shouyeBg, no music name,
	/// and the shared MAIN_TOP/MAIN_BOTTON bounds.
	/// </summary>
	public override bool BG_Black { get { return false; } }
	public override string BG_Name { get { return "ShouYe/shouyeBg"; } }
	public override string BGM_Name { get { return string.Empty; } }
	public override int BG_Top_Y { get { return MAIN_TOP; } }
	public override int BG_Botton_Y { get { return MAIN_BOTTON; } }
    
    /// <summary>
    /// uStart treats this stored username as a platform-bound account rather than a name/password
    /// pair. For such an account the start button calls FbPlatformHelper.Login instead of myLogin,
    /// and the Facebook button offers the new/old account choice.
    /// </summary>
    public const string kPlatform = "platform";
    /// <summary>
    /// Holds whichever panel the He10086 about, help or setting button opened. Those handlers only
    /// create a panel while this is null, so only one can be open at a time, and cmccStart's row
    /// buttons destroy it before showing their own content.
    /// </summary>
    private MyPanelBase cmccBtnPanel;
	private UITextField txtUsername;
	private UITextField txtPassword;
	
	/// <summary>
	/// The server button made by whichever builder ran. Every ServerSelectPanel created here
	/// receives it as SelectBtn.
	/// </summary>
	private TexButton selectServer;
	private GameObject UIbg;
	/// <summary>
	/// Root of the account/password box. The toggles test it against null; because Unity's
	/// overloaded == reports a destroyed object as null once the deferred Destroy has run, a later
	/// press sees null again and rebuilds the box.
	/// </summary>
	private GameObject login;
	private GameObject inputObj;
	/// <summary>
	/// Toggled by the server buttons: a press creates the panel when this is null and destroys it
	/// otherwise.
	/// </summary>
	private ServerSelectPanel serverSelectPanel;
    
	/// <summary>
	/// Version-update text. CheckUpdateInfo passes it to UpdateInfoCallback unless starLogin is
	/// set; null, empty or "Failure" skips the update box.
	/// </summary>
	public string UpdateInfo;
	private ImageButton Btn_BG;
	private SpriteText BlinkText;
	/// <summary>
	/// Created in LoginStart before any builder runs, because uStart moves it and LoginStart writes
	/// its text after the builder returns.
	/// </summary>
	private DJText buildTime;
    
    /// <summary>
    /// Instance copies of the saved login, filled by getLoginInfo or cmccStart. The start buttons
    /// read them at press time, and a login box overwrites them only when its username field is
    /// non-empty at creation.
    /// </summary>
    private string account = string.Empty;
    private string password = string.Empty;
    
    /// <summary>
    /// Static, so the static LoginCallBack → LogInSucceed chain and setLastLogin can read the pair
    /// without a page instance. cmccLogin and LoginRequest write it.
    /// </summary>
    private static string lastLoginUsername;
    private static string lastLoginPassword;
	
    protected bool updateInfo = true;
    /// <summary>
    /// Set by uStart's bind choice. On a "Quick" result, LoginCallBack calls the platform Bind only
    /// while this is true and the user's IsBindFacebook is 0.
    /// </summary>
    public static bool BindAfterLogin = false;


	public LoadingUIMeths()
    {

    }
	/// <summary>
	/// When true, CheckUpdateInfo skips the update box, myStart shows the full LoginUI even when an
	/// account is saved, and LoginUI skips its slide-in animation.
	/// </summary>
	public static bool starLogin = false;
	
	/// <summary>
	/// He10086 screen. It reads the saved login, builds a row with an account-login toggle, a
	/// more-games button and a server button, adds the animated start button, and then adds the
	/// side column from createCMCCButtons.
	/// </summary>
	private void cmccStart()
	{
		MyDebug.Log("cmccStart");
		
		LoginHistory.Instance().Init();
		
        account = string.Empty;
        password = string.Empty;
		
        OneLoginInfo loginInfo = LoginHistory.Instance().GetInfo();
		account = loginInfo.Username;
		password = loginInfo.Password;
		

        MyDebug.Log("account : " + account);
        bool isQuickRegister = loginInfo.IsQuickRegister;
        // True when nothing is saved. The start button then quick-registers instead of logging in.
        bool newcomer = string.IsNullOrEmpty(loginInfo.Username);



		// A local that hides the UIbg field. The lambdas below capture this StartGame object, so
		// cmccLoginKuang receives it rather than the field.
		GameObject UIbg = ComUICtrl.CreateObj(gameObject, new Vector3(0, -22.4835f, 0), "StartGame");
		GameObject obj = new GameObject("UIanNiu");
        obj.transform.parent = transform;
		obj.transform.localPosition = new Vector3(0, -9, 0);
		
		// Fixed to true, so the row is laid out as account login at x=-40.899458, more games at 0
		// and server at +40.899458.
		bool enableSwitch = true;

        string str1 = MLString.CMCC_ViewMoreGame;
        string str2 = "账号登录";
        
        // Commits the selected server, closes the server panel and any about/help/setting panel,
        // then toggles the login box. An open box is destroyed; otherwise cmccLoginKuang builds
        // one.
        ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(-40.899458f, -75, -1), () =>
        {
            setCurServer();

	        if (serverSelectPanel != null)
	        {
                Destroy(serverSelectPanel.gameObject);
	        }
	        if (cmccBtnPanel != null)
	        {
                Destroy(cmccBtnPanel.gameObject);   
	        }
	        
	        if (login != null)
	        {
                Destroy(login);
	        }
	        else
	        {
                cmccLoginKuang(UIbg);
            }
        }, str2, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).gameObject.name = "QucikStartBtn";
		
		
        // Casts the platform helper to He10086PlatformHelper. In the shown code cmccStart is
        // reached only when LoginStart finds PlatformType He10086.
        ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(0, -75, -1), () =>
        {
            setCurServer();

            He10086PlatformHelper He10086PlatformHelper = PlatformFactory.getPlatformHelper() as He10086PlatformHelper;
            He10086PlatformHelper.ViewMoreGames();
        }, str1, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).gameObject.name = "SwitchUsrBtn";
        
        
        selectServer = ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(enableSwitch ? 40.899458f : 0, -75, -1), null,
                                                    ExtDataUp.curGameServer.Name, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        
        // Adds a badge whose sprite path comes from the selected server's type. For example, type
        // 2 gives "Server/type_2".
        Goblin.CreateSimple(selectServer.transform, new Vector3(11, 8.349136f, -2), "Server/type_" + ExtDataUp.nowSelectedServer.type, null);
        

        // Before toggling the server list, closes the login box and the about/help/setting panel
        // so only one overlay is open.
        selectServer.ButtonCallBack = () =>
        {
            if (login != null)
            {
                Destroy(login);
            }
            
	        if (cmccBtnPanel != null)
	        {
                Destroy(cmccBtnPanel.gameObject);   
	        }
	        
	        if (serverSelectPanel == null)
            {
                serverSelectPanel = PageBase.CreatePanel<ServerSelectPanel>(transform, new Vector3(0, -26, -10));
                serverSelectPanel.SelectBtn = selectServer;
            }
            else
            {
                Destroy(serverSelectPanel.gameObject);
            }
        };
		
		// A saved, non-empty username logs in directly with cmccLogin. When nothing is saved,
		// newcomer is true and cmccQucikRegister runs, even if account holds null rather than
		// string.Empty.
		ImageButton BtnStart = ComUICtrl.CreateImageButton( UIbg.gameObject, new Vector3(0, -39, 5), "ShouYe/botton", ()=>{
			setCurServer();
			
			if (account != string.Empty && !newcomer)
			    LoadingUIMeths.cmccLogin(account, password);
			else
		        cmccQucikRegister();

        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
        // Every start button in this class gets the same decoration: a ChangeImageButton driven by
        // SetFucUpdate and two overlay sprites, botton01 and botton02.
        var info = BtnStart.gameObject.AddComponent<ChangeImageButton>();
        info.SetFucUpdate(() => { return 1; }, 0.4f, (int)CAMERA_DEPTH.Normal, true);
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(BtnStart.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton01");
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(BtnStart.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton02");
        
        
        // Over one second of linear motion, slides the StartGame art in from x=700 and the button
        // row up from y=-700.
        iTween.MoveFrom(UIbg.gameObject, iTween.Hash("x", 700, "time", 1, "EaseType", iTween.EaseType.linear));
        iTween.MoveFrom(obj.gameObject, iTween.Hash("y", -700, "time", 1, "EaseType", iTween.EaseType.linear));
		
		
		if(login != null)
			Destroy(login);
        


        // Added last, so the side column appears over the main layout.
        createCMCCButtons();
	}

	/// <summary>
	/// Creates the OtherUIBtn column under the page. Only for He10086 does it fill the column with
	/// about, help, setting and quit icons at x=61 and y=100, 55, 5 and -45, shrink it to 0.7 and
	/// slide it in from x=50; on other platforms the object stays empty.
	/// </summary>
	private void createCMCCButtons()
	{
		GameObject otherBtnObj = new GameObject("OtherUIBtn");
		otherBtnObj.transform.parent = transform;
		otherBtnObj.transform.localPosition = new Vector3(18.66066f, -9, 0);
		GameObject btnParent = otherBtnObj.gameObject;

		if (GameConfig.PlatformType == PlatformType.He10086)
		{
			ComUICtrl.CreateImageButton(btnParent, new Vector3(61, 100, -1), "CommonBtnUI/ico_about", () =>
			{
				if (cmccBtnPanel == null)
				{
					cmccBtnPanel = PageBase.CreatePanel<ShouYeAboutPanel>(transform, new Vector3(0, 0, -400));
				}
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

			ComUICtrl.CreateImageButton(btnParent, new Vector3(61, 55, -1), "CommonBtnUI/ico_help", () =>
			{
				if (cmccBtnPanel == null)
				{
					cmccBtnPanel = PageBase.CreatePanel<ShouYeHelpPanel>(transform, new Vector3(0, 0, -400));
				}
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

			ComUICtrl.CreateImageButton(btnParent, new Vector3(61, 5, -1), "CommonBtnUI/ico_option", () =>
			{
				if (cmccBtnPanel == null)
				{
					cmccBtnPanel = PageBase.CreatePanel<ShouYeSettingPanel>(transform, new Vector3(0, 0, -400));
				}
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

			// Quit goes straight to He10086PlatformHelper.ExitGame and does not call setCurServer.
			ComUICtrl.CreateImageButton(btnParent, new Vector3(61, -45, -1), "CommonBtnUI/ico_quit", () =>
			{
				He10086PlatformHelper He10086PlatformHelper = PlatformFactory.getPlatformHelper() as He10086PlatformHelper;
				He10086PlatformHelper.ExitGame();
			}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

			otherBtnObj.transform.localScale = new Vector3(0.7f, 0.7f, 1);
			iTween.MoveFrom(otherBtnObj.gameObject, iTween.Hash("x", 50, "time", 1));
		}
	}

	/// <summary>
	/// Records the credentials in the statics first, then stores a lambda in
	/// UpdateGameInfoPanel.LoginAction that repeats login10086 with the same captured pair, and
	/// finally logs in at once. This path does not go through LoginRequest.
	/// </summary>
	public static void cmccLogin(string username, string password)
    {
        lastLoginUsername = username;
        lastLoginPassword = password;

        
        He10086PlatformHelper He10086PlatformHelper = PlatformFactory.getPlatformHelper() as He10086PlatformHelper;
        UpdateGameInfoPanel.LoginAction = () =>
        {
            He10086PlatformHelper.login10086(username, password);
        };

		He10086PlatformHelper.login10086(username, password);
    }

	/// <summary>
	/// Builds the He10086 account/password box on the page root at (0,16,1). It has a 435x326
	/// background, two 290x44 text fields with the password field masked, and labels at the same
	/// heights as the fields.
	/// </summary>
	private void cmccLoginKuang(GameObject UIbg)
    {
        login = new GameObject("Login");
        login.transform.parent = transform;
        login.transform.localPosition = new Vector3(0, 16, 1);
        Goblin.CreateSimple(login.transform, gbd_CommonBg.GreenBg, new Rect(0, 0, 435, 326), "UIBg");

        txtUsername = ComUICtrl.CreatUITextField(login.gameObject, new Vector3(7.802f, 16.8512f, -5), 290, 44, gbd_CommonBg.EditBox);
        txtPassword = ComUICtrl.CreatUITextField(login.gameObject, new Vector3(7.802f, 0.6172f, -5), 290, 44, gbd_CommonBg.EditBox);
		txtPassword.password = true;

		SpriteText accountText = ComUICtrl.CreatText(login.gameObject, new Vector3(-23.384f, 16.8512f, -5), "account", MLString.COMMON_GOLD + MLString.ZHANG_HAO+":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		SpriteText passwordText = ComUICtrl.CreatText(login.gameObject, new Vector3(-23.384f, 0.6172f, -5), "mima", MLString.COMMON_GOLD + MLString.MI_MA+":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        
		ComUICtrl.CreateTexButton(login.gameObject, new Vector3(21f, -18.9f, -10), () =>
		{
            // Both fields are required. If either is empty, a pop tip shows
            // ERRORTIPS_LOGIN_NAMEERR for 2.5 and no request is sent.
            if (txtUsername.Text == string.Empty || txtPassword.Text == string.Empty)
            {
	            Tip SystemTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                string strContent =  MLString.ERRORTIPS_LOGIN_NAMEERR;
                SystemTip.SetData(strContent, 2.5f);
            }
            else
            {
                cmccLogin(txtUsername.Text, txtPassword.Text);
            }
        }, MLString.Deng_Lu, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		// Register opens RegisterPanel through signInCmccUIPage and leaves the box and the start
		// art in place.
		ComUICtrl.CreateTexButton(login.gameObject, new Vector3(-21f, -18.9f, -10), () =>
		{
            signInCmccUIPage();
        }, MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

    	// Only a non-empty username field replaces the saved account and password. An empty field
    	// leaves them alone, so the start button keeps using the stored login.
    	if (!string.IsNullOrEmpty(txtUsername.Text))
    	{
    	    account = txtUsername.Text;
            password = txtPassword.Text;
    	}
    }

    /// <summary>
    /// Unlike SignInUIPage, no closeAction is set here, so closing the register panel does not
    /// rebuild anything.
    /// </summary>
    private void signInCmccUIPage()
    {
        RegisterPanel registerPanel = PageBase.CreatePanel<RegisterPanel>(transform, new Vector3(0f, 0.0f, -10f));
    }

    private void cmccQucikRegister()
    {
        WebRequestHelper.QucikRegisterCmccGame(cmccQucikRegisterCallback);
    }

    /// <summary>
    /// Reads the generated "UserName" and "PassWord" from the reply JSON through LitJson's explicit
    /// string conversion, then logs in with them through the He10086 path.
    /// </summary>
    public void cmccQucikRegisterCallback(JsonData token)
    {
        string UserName = (string)token["UserName"];
        string UserPassword = (string)token["PassWord"];

        cmccLogin(UserName, UserPassword);
    }



	/// <summary>
	/// Default screen, used in the editor, for TheAppsGames and when there is no third party. It
	/// creates the UIBG/InputObj holders, then shows either just a start and server button (saved
	/// account, not starLogin) or the full account UI.
	/// </summary>
	private void myStart()
	{
        MyDebug.Log("myStart");
        UIbg = new GameObject("UIBG");
        UIbg.transform.parent = transform;
		
        inputObj = new GameObject("InputObj");
        inputObj.transform.parent = UIbg.transform;
		inputObj.transform.localPosition = new Vector3(0, 3.782899f);


		
        // Runs before getLoginInfo, so LoginHistory.Instance().Init() has run for the committed
        // server before the saved login is read.
        setCurServer();
		
        getLoginInfo();
        if ( account != string.Empty && !starLogin )
        {
            LoginBegin();
        }
        else
        {
            LoginUI();
        }
        
		// TheAppsGames builds also get a ratings sprite at (-50,-84).
		if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
			Goblin.CreateSimple(transform, new Vector3(-50, -84, -5), "Incross/Ratings_All");
	}
	
	/// <summary>
	/// Compact layout for a returning player. posAdd and offset are both 0, so the start button
	/// sits at y=-67.53413 and the server button at y=-86.96814, both on the page root.
	/// </summary>
	private void LoginBegin()
	{
        float posAdd = 0;
        
        float offset = 0;
        BeginButton(this.gameObject, offset);
        
        selectServer = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -86.96814f+posAdd, -5), SelectServer,
                                                    ExtDataUp.curGameServer.Name, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}
	
	/// <summary>
	/// Toggles the server list: a null field creates the panel and hands it selectServer; an
	/// existing panel is destroyed.
	/// </summary>
	private void SelectServer()
	{
        if (serverSelectPanel == null)
        {
            serverSelectPanel = PageBase.CreatePanel<ServerSelectPanel>(transform, new Vector3(0, -26, -10));
            serverSelectPanel.SelectBtn = selectServer;
        }
        else
        {
            Destroy(serverSelectPanel.gameObject);
        }
        
	}
	/// <summary>
	/// Start button placed at y=-67.53413+offset under obj. A press commits the server and then
	/// logs in with the saved account through myLogin, or quick-registers when account equals
	/// string.Empty. It slides in from (0,-120,-5) over one second.
	/// </summary>
	private void BeginButton(GameObject obj, float offset = 0)
    {
        ImageButton BtnStart = ComUICtrl.CreateImageButton( obj.gameObject, new Vector3(0, -67.53413f+offset, -5), "ShouYe/botton", () => 
        {
            setCurServer();
            
            if(account != string.Empty)
                 myLogin(account, password);
            else
                QucikRegister();
		}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
        var info = BtnStart.gameObject.AddComponent<ChangeImageButton>();
        info.SetFucUpdate(() => { return 1; }, 0.4f, (int)CAMERA_DEPTH.Normal, true);
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(BtnStart.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton01");
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(BtnStart.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton02");
		iTween.MoveFrom(BtnStart.gameObject, new Vector3(0, -120, -5f), 1);
    } 
    
	/// <summary>
	/// Full account UI: the start button, an account-login toggle at x=-30 and a server button at
	/// x=30, in a row 11.17694 below UIBG.
	/// </summary>
	private void LoginUI()
	{
		// This rebuild matters when LoginUI runs as RegisterPanel.closeAction. LoginKuang's
		// register button destroyed UIBG, and therefore its child inputObj, which now compares
		// equal to null.
		if (inputObj == null)
		{
			UIbg = new GameObject("UIBG");
			UIbg.transform.parent = transform;
			
			inputObj = new GameObject("InputObj");
			inputObj.transform.parent = UIbg.transform;
			inputObj.transform.localPosition = new Vector3(0, 3.782899f);
		}
		
		GameObject autoQucikObj = new GameObject("start");
		autoQucikObj.transform.parent = inputObj.transform;
        
        // A local captured by both button lambdas, so the toggle state belongs to this one LoginUI
        // build and resets when LoginUI runs again.
        bool hasLoginKuang = false;
        
        BeginButton(autoQucikObj.gameObject);


        GameObject buttonsObj = new GameObject("naniu");
		buttonsObj.transform.parent = UIbg.transform;
		buttonsObj.transform.localPosition = new Vector3(0, -11.17694f);
		
		// Opening the box first destroys any server panel. Pressing again destroys the box and
		// clears the flag.
		TexButton button = ComUICtrl.CreateTexButton(buttonsObj.gameObject, new Vector3(-30, -75, -5), () =>
		{
	        setCurServer();
		    
            if (!hasLoginKuang)
            {
		        if (serverSelectPanel != null)
		        {
                    Destroy(serverSelectPanel.gameObject);
		        }
                hasLoginKuang = LoginKuang(UIbg, inputObj);
            }
            else
            {
                Destroy(login);
                hasLoginKuang = false;
            }
            
        }, MLString.Account_Login, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        // Closes the login box, keeping hasLoginKuang in step, before the server list toggles.
        selectServer = ComUICtrl.CreateTexButton(buttonsObj.gameObject, new Vector3(30, -75, -5), () =>
        {
                if (login != null)
                {
                    Destroy(login);
                    hasLoginKuang = false;
                }
            SelectServer();
		}, ExtDataUp.curGameServer.Name, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

		if(!starLogin)
			iTween.MoveFrom(buttonsObj.gameObject, new Vector3(-30, -200, 0), 1.2f);
	}
    
	private bool LoginKuang(GameObject UIbg, GameObject inputObj)
    {
        login = new GameObject("Login");
        login.transform.parent = inputObj.transform;
        login.transform.localPosition = new Vector3(0, 16, 1);
        Goblin.CreateSimple(login.transform, gbd_CommonBg.GreenBg, new Rect(0, 0, 435, 326), "UIBg");
        ComUICtrl.CreateAsyncTextureSprite(login.gameObject, new Vector3(-36.8481f, -115.5f, -5), "LoadingUI/copyright");
        
        txtUsername = ComUICtrl.CreatUITextField(login.gameObject, new Vector3(7.802f, 16.8512f, -5), 290, 44, gbd_CommonBg.EditBox);
        txtPassword = ComUICtrl.CreatUITextField(login.gameObject, new Vector3(7.802f, 0.6172f, -5), 290, 44, gbd_CommonBg.EditBox);
		txtPassword.password = true;
        
		SpriteText accountText = ComUICtrl.CreatText(login.gameObject, new Vector3(-23.384f, 16.8512f, -5), "account", MLString.COMMON_GOLD + MLString.ZHANG_HAO+":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		SpriteText passwordText = ComUICtrl.CreatText(login.gameObject, new Vector3(-23.384f, 0.6172f, -5), "mima", MLString.COMMON_GOLD + MLString.MI_MA+":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		
		if (GameConfig.Language == LanguageType.EN)
		{
			accountText.transform.localScale = Vector3.one;
			passwordText.transform.localScale = Vector3.one;
		}
		

		ComUICtrl.CreateTexButton(login.gameObject, new Vector3(21f, -18.9f, -10), () =>
		{
            if (txtUsername.Text == string.Empty || txtPassword.Text == string.Empty)
            {
	            Tip SystemTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                string strContent =  MLString.ERRORTIPS_LOGIN_NAMEERR;
                SystemTip.SetData(strContent, 2.5f);
            }
            else
            {
                myLogin(txtUsername.Text, txtPassword.Text);
            }
        }, MLString.Deng_Lu, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

		ComUICtrl.CreateTexButton(login.gameObject, new Vector3(-21f, -18.9f, -10), () =>
		{
            // Destroying UIBG removes the login box, the start button and the button row together.
            // SignInUIPage then sets LoginUI as the panel's closeAction so the whole UI is rebuilt
            // afterwards.
            Destroy(UIbg);
            SignInUIPage();
        }, MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

    	if (!string.IsNullOrEmpty(txtUsername.Text))
    	{
    	    account = txtUsername.Text;
            password = txtPassword.Text;
    	}
		
		
		
		return true;
    }
	/// <summary>
	/// Colors the focused text field red and the other white, and assigns a color only when it
	/// differs from the current one. Once the box is destroyed, the fields compare equal to null
	/// and nothing happens.
	/// </summary>
	private void myUpdate()
	{
		if(txtUsername != null && txtPassword != null)
		{
			Color newColor = UIManager.instance.FocusObject == txtUsername ? Color.red : Color.white;
			if(txtUsername.spriteText != null && txtUsername.spriteText.Color != newColor)
			{
				txtUsername.spriteText.Color = newColor;
			}
				
			newColor = UIManager.instance.FocusObject == txtPassword ? Color.red : Color.white;
			if(txtPassword.spriteText != null && txtPassword.spriteText.Color != newColor)
			{
				txtPassword.spriteText.Color = newColor;
			}
		}
	}
	
	/// <summary>
	/// Reloads the saved username and password from LoginHistory into the instance fields.
	/// </summary>
	private void getLoginInfo()
    {
        account = string.Empty;
        password = string.Empty;

        OneLoginInfo loginInfo = LoginHistory.Instance().GetInfo();
		account = loginInfo.Username;
		password = loginInfo.Password;
	}
	
    /// <summary>
    /// Shared entry for name/password login. Under Fenvevia with the TW language, each call first
    /// sends an AppsFlyerHelper.TrackEvent("registration", "quick"), whatever the source of the
    /// credentials.
    /// </summary>
    public static void myLogin(string username, string password)
    {
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia)
        {
            if (GameConfig.Language == LanguageType.TW)
            {
                AppsFlyerHelper.TrackEvent("registration", "quick");
            }
        }
        
        // As in cmccLogin, stores a repeat of this exact request in
        // UpdateGameInfoPanel.LoginAction, then sends it. LoginCallBack handles the reply, and no
        // uid or session is sent.
        UpdateGameInfoPanel.LoginAction = () =>
        {
            LoginRequest(username, password, string.Empty, string.Empty, LoginCallBack);
        };
        
		LoginRequest(username, password, string.Empty, string.Empty, LoginCallBack);
    }
	
	/// <summary>
	/// The register panel's closeAction rebuilds the login UI that the register button destroyed.
	/// </summary>
	private void SignInUIPage()
	{
        RegisterPanel registerPanel = PageBase.CreatePanel<RegisterPanel>(transform, new Vector3(0f, 0.0f, -10f));
        registerPanel.closeAction = LoginUI;
    }
    private void QucikRegister()
    {
        WebRequestHelper.QucikRegisterGame(QucikRegisterCallback);
    }
    /// <summary>
    /// Logs in with the generated credentials from the quick-register reply, so a fresh account
    /// goes through the normal LoginCallBack flow.
    /// </summary>
    public void QucikRegisterCallback(JsonData token)
    {
        string UserName = (string)token["UserName"];
        string UserPassword = (string)token["PassWord"];
        
        myLogin(UserName, UserPassword);
    }

	private void tpAwake()
	{
	}
    /// <summary>
    /// Generic third-party screen. Platforms in the exclusion list get no switch/account button and
    /// a centered server button; the rest get a platform-specific button at x=-28.40875 and the
    /// server at +28.40875. The start button hands login to the platform helper.
    /// </summary>
    private void tpStart()
    {
        MyDebug.Log("tpStart");
        GameObject UIbg = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -22.4835f, 0f), "StartGame");
        GameObject UIbuttonObj = new GameObject("UIanNiu");
        UIbuttonObj.transform.parent = transform;
        UIbuttonObj.transform.localPosition = new Vector3(0, -9, 0);

        // For example, PlatformType.UC gives false, so no switch button is created and the server
        // button sits at x=0.
        bool enableSwitch = GameConfig.PlatformType != PlatformType.UC 
                        && GameConfig.PlatformType != PlatformType.Pritadex
                        && GameConfig.PlatformType != PlatformType.GameView
                        && GameConfig.PlatformType != PlatformType.GaoQ
                        && GameConfig.PlatformType != PlatformType.PP
                        && GameConfig.PlatformType != PlatformType.WDJ
			            && GameConfig.PlatformType != PlatformType.DuoKu
			            && GameConfig.PlatformType != PlatformType.AnZhi
                        && GameConfig.PlatformType != PlatformType.DownJoy
                        && GameConfig.PlatformType != PlatformType.MoZhang

			            && GameConfig.PlatformType != PlatformType.FH3g
			            && GameConfig.PlatformType != PlatformType.FHiTools
			            && GameConfig.PlatformType != PlatformType.FHXM
			            && GameConfig.PlatformType != PlatformType.FHLenovo
			            && GameConfig.PlatformType != PlatformType.FHOppo

			            && GameConfig.PlatformType != PlatformType.Amigo
			            && GameConfig.PlatformType != PlatformType.Qvod
                        && GameConfig.PlatformType != PlatformType.Mzw
                        ;
		
		// Both offsets are 0, so the row stays at y=-75 and the start button at y=-39.
		float yOffset = 0;
		float yAddsOffset = 0;
		if (enableSwitch)
		{
			// The label follows the same platform checks as the press handler below. For FH it
			// says logout or login depending on IsLogin, and a logged-in FH user also gets a name
			// tag in the top right.
			string switchButtonText;
			if (GameConfig.PlatformType == PlatformType.ChangWan)
				switchButtonText = MLString.CW_CHANGWANPINGTAI;
			else if (GameConfig.PlatformType == PlatformType.Gfan)
				switchButtonText = MLString.ZHU_CE_ZHANG_HAO;
			else if (GameConfig.PlatformType == PlatformType.FH)
			{
                FHPlatformHelper fhPlatformHelper = PlatformFactory.getPlatformHelper() as FHPlatformHelper;
                if (fhPlatformHelper.IsLogin())
                {
                    switchButtonText = MLString.FH_ZhuXiao;
                }
                else
                {
                    switchButtonText = MLString.FH_DengLu;
                }
				if (fhPlatformHelper.IsLogin())
				{
					string name = fhPlatformHelper.GetUserName();
					SpriteText nameText = ComUICtrl.CreatText(gameObject, new Vector3(63.34918f, 95.80934f, -2), "name", name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
                    // The backing rect is sized from the text boundary in local units, plus 28 in
                    // width and 8 in height. With a boundary of (40,10) and a factor of 0.5, the
                    // rect is (-20,-5,48,13).
                    Goblin nameBack = Goblin.CreateSimple(nameText.transform, gbd_comm.TextBackCenter,
                                                          new Rect(-nameText.boundary.x * UIManager.ScreenPos2LocalPos,
                                                                   -nameText.boundary.y * UIManager.ScreenPos2LocalPos,
                                                                   (nameText.boundary.x * UIManager.ScreenPos2LocalPos) + 28,
                                                                   nameText.boundary.y * UIManager.ScreenPos2LocalPos + 8)
                                                          , "JingJiu/txtbg");
					nameBack.transform.localPosition = new Vector3(-1.83448f, 1.082916f, 1);
					
                    nameBack.SetCellColor(new Color(0, 0, 0, 0.3f), 0);
				}
			}
			else if (GameConfig.PlatformType == PlatformType.OurPalm)
				switchButtonText = MLString.OP_ACCOUNT_LOGIN;
			else if (GameConfig.PlatformType == PlatformType.He10086)
				switchButtonText = MLString.CMCC_ViewMoreGame;
			else if (GameConfig.PlatformType == PlatformType.FHKY || GameConfig.PlatformType == PlatformType.Mumayi)
				switchButtonText = MLString.UC_YONGHUZHONGXIN;
			else
				switchButtonText = MLString.QIE_HUAN_ZHANG_HAO;

			ComUICtrl.CreateTexButton(UIbuttonObj.gameObject, new Vector3(-28.40875f, -75 + yAddsOffset, -1), () =>
			{
				setCurServer();

				if (GameConfig.PlatformType == PlatformType.ChangWan)
				{
					PlatformFactory.getPlatformHelper().EnterUserCenter();
				}
                else if (GameConfig.PlatformType == PlatformType.OurPalm)
                {
                    OPPlatformHelper opPlatformHelper = PlatformFactory.getPlatformHelper() as OPPlatformHelper;

                    // OurPalm opens a LoginKuang panel type, which is separate from this class's
                    // LoginKuang method, only for a bound account; otherwise it shows the
                    // FB_BindFirst dialog.
                    if(opPlatformHelper.IsBind())
                    {
                        LoginKuang loginKuang = PageBase.CreatePanel<LoginKuang>(transform,new Vector3(0, 0, -400));
                    }
                    else
                    {
                        ComUICtrl.CreateDialogTip(gameObject, MLString.FB_BindFirst,null);
                    }
                }
                else if(GameConfig.PlatformType == PlatformType.FH)
                {
                    FHPlatformHelper fhPlatformHelper = PlatformFactory.getPlatformHelper() as FHPlatformHelper;

                    if(fhPlatformHelper.IsLogin())
                    {
                        PlatformFactory.getPlatformHelper().Logout();
                    }
                    else
                    {
                        PlatformFactory.getPlatformHelper().Login();
                    }
                }
				else if (GameConfig.PlatformType == PlatformType.Gfan)
				{
					GfanPlatformHelper helper =  PlatformFactory.getPlatformHelper() as GfanPlatformHelper;
					helper.Register();
				}
                else if (GameConfig.PlatformType == PlatformType.FHKY || GameConfig.PlatformType == PlatformType.Mumayi)
				{
                    PlatformFactory.getPlatformHelper().EnterUserCenter();
                }
                else
                {
                    PlatformFactory.getPlatformHelper().SwitchAccount();
                }
			}, switchButtonText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).gameObject.name = "SwitchUsrBtn";
		}

		selectServer = ComUICtrl.CreateTexButton(UIbuttonObj.gameObject, new Vector3(enableSwitch ? 28.40875f : 0, -75 + yOffset, -1), null,
		                                         ExtDataUp.curGameServer.Name, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		Goblin.CreateSimple(selectServer.transform, new Vector3(11, 8.349136f, -2), "Server/type_" + ExtDataUp.nowSelectedServer.type, null);
		

		// Unlike the other builders, tpStart has no login box, so this only toggles the server
		// list.
		selectServer.ButtonCallBack = () =>
		{
			if (serverSelectPanel == null)
            {
                serverSelectPanel = PageBase.CreatePanel<ServerSelectPanel>(transform, new Vector3(0, -26, -10));
                serverSelectPanel.SelectBtn = selectServer;
            }
            else
            {
                Destroy(serverSelectPanel.gameObject);
            }
		};
        // FH uses the helper's QuickLogin; every other platform here uses Login.
        ImageButton ImgBtn = ComUICtrl.CreateImageButton(UIbg.gameObject, new Vector3(0, -39 + yAddsOffset, 5), "ShouYe/botton", () =>
        {
            setCurServer();

            if (GameConfig.PlatformType == PlatformType.FH)
            {
                PlatformFactory.getPlatformHelper().QuickLogin();
            }
            else
            {
                PlatformFactory.getPlatformHelper().Login();
            }
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        var info = ImgBtn.gameObject.AddComponent<ChangeImageButton>();
        info.SetFucUpdate(() => { return 1; }, 0.4f, (int)CAMERA_DEPTH.Normal, true);
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton01");
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton02");
        
        
        iTween.MoveFrom(UIbg.gameObject, iTween.Hash("x", 700, "time", 1, "EaseType", iTween.EaseType.linear));
        iTween.MoveFrom(UIbuttonObj.gameObject, iTween.Hash("y", -700, "time", 1, "EaseType", iTween.EaseType.linear));
    }
    
    /// <summary>
    /// Makes the server chosen in the list (nowSelectedServer) the current one, reinitializes game
    /// info and LoginHistory, and records its name as selected. Every login-triggering handler
    /// calls this first so the request goes to the chosen server.
    /// </summary>
    private static void setCurServer()
    {
        ExtDataUp.curGameServer = ExtDataUp.nowSelectedServer;
        GameDataMng.InitGameInfo();
        
        LoginHistory.Instance().Init();

        ExtDataUp.SetGameServerSelected(ExtDataUp.nowSelectedServer.Name);
    }
    private void tpUpdate()
    {
    }

	
	/// <summary>
	/// Fenvevia screen, used for platforms other than Pritadex and GameView. It has a
	/// Facebook-style login button, the server button and the start button, with KR adding a
	/// mail/password box toggle, a EULA page and its own link.
	/// </summary>
	private void uStart()
	{
		MyDebug.Log("uStart");
		GameObject UIbg = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -22.4835f, 0f), "StartGame");
		GameObject obj = new GameObject("UIanniu");
        obj.transform.parent = transform;
		obj.transform.localPosition = new Vector3(0, -9, 0);
		
		Vector3 pos = new Vector3(-28.40875f, -73.5f, -1);
		// In KR, the extra account button takes x=0, and the Facebook and server buttons move out
		// to x=-41.5 and +41.5. Elsewhere they sit at -28.40875 and +28.40875, mirrored by pos.x =
		// -pos.x below.
		if (GameConfig.Language == LanguageType.KR)
		{
			bool hasLoginKuang = false;
			pos = new Vector3(-41.5f, -73.5f, -1);
			ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(0, -73.5f, -1), () =>
			{
		        setCurServer();
				
	            if (!hasLoginKuang)
	            {
			        if (serverSelectPanel != null)
			        {
	                    Destroy(serverSelectPanel.gameObject);
			        }
	                hasLoginKuang = loginMailEditBox(UIbg);
	            }
	            else
	            {
	                Destroy(login);
	                hasLoginKuang = false;
	            }
	            
	        }, MLString.Account_Login, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		}


        // Logs the helper out first so the dialog choice starts from a clean state. Because &&
        // binds tighter than ||, the first branch covers no saved user, a kPlatform user, or (KR
        // and a non-quick-registered account); there the dialog asks for a new or old account and
        // passes that choice through fb.NewAccount.
        ComUICtrl.CreateTexButton(obj.gameObject, pos, () =>
        {
            setCurServer();
			
			OneLoginInfo loginInfo = LoginHistory.Instance().GetInfo();
			if(string.IsNullOrEmpty(loginInfo.Username) || loginInfo.Username == kPlatform ||
				GameConfig.Language == LanguageType.KR && !loginInfo.IsQuickRegister)
			{
				FbPlatformHelper fb = PlatformFactory.getPlatformHelper() as FbPlatformHelper;
				fb.Logout();
				ComUICtrl.CreateDialog(gameObject, 
					MLString.FB_Login,
					MLString.FB_NewAccount,()=>{
						fb.NewAccount = true;
						fb.Login();
					}, MLString.FB_OldAccount, () =>{
						fb.NewAccount = false;
						fb.Login();
					});
			}
			else
			{
				// Otherwise the dialog offers two paths. The old-account path shows a confirmation
				// through loginFbAccount. The bind path logs in with the saved account and sets
				// BindAfterLogin, so that a "Quick" result triggers the platform Bind.
				FbPlatformHelper fb = PlatformFactory.getPlatformHelper() as FbPlatformHelper;
				fb.Logout();
				ComUICtrl.CreateDialog(gameObject, 
					MLString.FB_BindFirst,
					MLString.FB_OldAccount, ()=>{
						loginFbAccount();
					},MLString.FB_BindAccount,()=>{
						BindAfterLogin = true;
						myLogin(loginInfo.Username, loginInfo.Password);
					});
			}
        }, MLString.FACEBOOK_DENGRU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		pos.x = -pos.x;
		
        selectServer = ComUICtrl.CreateTexButton(obj.gameObject, pos, null,
                                                    ExtDataUp.curGameServer.Name, "CommonBtnUI/button_H",SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		Goblin.CreateSimple(selectServer.transform, new Vector3(11, 8.349136f, -2), "Server/type_" + ExtDataUp.nowSelectedServer.type, null);
		

		selectServer.ButtonCallBack = () =>
		{
			if (serverSelectPanel == null)
            {
                serverSelectPanel = PageBase.CreatePanel<ServerSelectPanel>(transform, new Vector3(0, -26, -10));
                serverSelectPanel.SelectBtn = selectServer;
            }
            else
            {
                Destroy(serverSelectPanel.gameObject);
            }
		};
		
		// Chooses among three cases from the saved username: empty quick-registers, kPlatform logs
		// in through the helper as an existing account, and anything else uses myLogin with the
		// stored password.
		ImageButton ImgBtn = ComUICtrl.CreateImageButton( UIbg.gameObject, new Vector3(0, -39, 5), "ShouYe/botton", () => 
        {
            setCurServer();

			OneLoginInfo loginInfo = LoginHistory.Instance().GetInfo();
			if (string.IsNullOrEmpty(loginInfo.Username))
			{
				QucikRegister();
			}
			else if (loginInfo.Username == kPlatform)
			{
				FbPlatformHelper fb = PlatformFactory.getPlatformHelper() as FbPlatformHelper;
				fb.NewAccount = false;
				fb.Login();
			}
			else
			{
				myLogin(loginInfo.Username, loginInfo.Password);
			}
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton01");
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton02");
		
        var info = ImgBtn.gameObject.AddComponent<ChangeImageButton>();
        info.SetFucUpdate(() => { return 1; }, 0.4f, (int)CAMERA_DEPTH.Normal, true);
		
		iTween.MoveFrom(UIbg.gameObject, iTween.Hash("x", 700, "time", 1, "EaseType", iTween.EaseType.linear));
        iTween.MoveFrom(obj.gameObject, iTween.Hash("y", -700, "time", 1, "EaseType", iTween.EaseType.linear));
		
		// Opens a community page chosen by GameConfig.Language (EN and KR each have their own
		// address) with Application.OpenURL. The logo is drawn at 0.8 scale.
		ComUICtrl.CreateImageButton(gameObject, new Vector3(58.107f, 91.4285f, -5), "ShouYe/logo_facebook", () =>
			{
				string url = "https://social.example/gamepage";
				if (GameConfig.Language == LanguageType.EN)
				{
					url = "https://social.example/pages/gamepage-en";
				}
				else if (GameConfig.Language == LanguageType.KR)
				{
					url = "http://community.example/gamecafe";
				}
				
				Application.OpenURL(url);
			}).transform.localScale = new Vector3(0.8f, 0.8f, 1);
		
		// Depends on LoginStart having created buildTime before calling uStart.
		buildTime.transform.localPosition = new Vector3(45.21729f, -97.84898f);
		
		if (GameConfig.Language == LanguageType.EN)
		{
			ComUICtrl.CreateImageButton(gameObject, new Vector3(-49, -85, -5), "ShouYe/ucubelogo", () =>
				{
					Application.OpenURL("http://www.publisher.example");
				});
		}
		// Until UserPrefsSetting.ReadEula is set, KR players get the EulaPage on top at z=-400.
		if (GameConfig.Language == LanguageType.KR && !UserPrefsSetting.ReadEula)
		{
			PageBase.CreatePanel<EulaPage>(transform, new Vector3(0, 0, -400));
		}
	}
	
	/// <summary>
	/// Shows a confirmation with a single button, and only that button calls fb.Login with
	/// NewAccount false.
	/// </summary>
	private void loginFbAccount()
	{
        FbPlatformHelper fb = PlatformFactory.getPlatformHelper() as FbPlatformHelper;
        ComUICtrl.CreateDialog(gameObject, 
            MLString.FB_NewAccount_Alert,
            MLString.QUE_DING,()=>{
                fb.NewAccount = false;
                fb.Login();
            }, null, null, -501);
	}
	
	/// <summary>
	/// KR mail login box. It matches LoginKuang except that it is made on the page root with
	/// CreateObj, labels the first field YOU_XIANG, and its register button only opens
	/// RegisterPanel without destroying anything. It always returns true.
	/// </summary>
	private bool loginMailEditBox(GameObject UIbg)
    {
        login = ComUICtrl.CreateObj(gameObject, new Vector3(0, 16, 1), "Login");
        Goblin.CreateSimple(login.transform, gbd_CommonBg.GreenBg, new Rect(0, 0, 435, 326), "UIBg");
        ComUICtrl.CreateAsyncTextureSprite(login.gameObject, new Vector3(-36.8481f, -112.89f, -5), "LoadingUI/copyright");
        
        txtUsername = ComUICtrl.CreatUITextField(login.gameObject, new Vector3(7.802f, 16.8512f, -5), 290, 44, gbd_CommonBg.EditBox);
        txtPassword = ComUICtrl.CreatUITextField(login.gameObject, new Vector3(7.802f, 0.6172f, -5), 290, 44, gbd_CommonBg.EditBox);
		txtPassword.password = true;

		SpriteText accountText = ComUICtrl.CreatText(login.gameObject, new Vector3(-23.384f, 16.8512f, -5), "account", MLString.COMMON_GOLD + MLString.YOU_XIANG + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
		SpriteText passwordText = ComUICtrl.CreatText(login.gameObject, new Vector3(-23.384f, 0.6172f, -5), "mima", MLString.COMMON_GOLD + MLString.MI_MA+":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        
		if (GameConfig.Language == LanguageType.EN)
		{
			accountText.transform.localScale = Vector3.one;
			passwordText.transform.localScale = Vector3.one;
		}
		
		ComUICtrl.CreateTexButton(login.gameObject, new Vector3(21f, -18.9f, -10), () =>
		{
            if (txtUsername.Text == string.Empty || txtPassword.Text == string.Empty)
            {
	            Tip SystemTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                string strContent = MLString.ERRORTIPS_LOGIN_NAMEERR;
                SystemTip.SetData(strContent, 2.5f);
            }
            else
            {
                myLogin(txtUsername.Text, txtPassword.Text);
            }
        }, MLString.Deng_Lu, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		ComUICtrl.CreateTexButton(login.gameObject, new Vector3(-21f, -18.9f, -10), () =>
		{
            PageBase.CreatePanel<RegisterPanel>(transform, new Vector3(0f, 0.0f, -10f));
        }, MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

		return true;
    }
    
    /// <summary>
    /// base.Start runs before the page content is built.
    /// </summary>
    public override void Start()
    {
        base.Start();
        
        CheckUpdateInfo();
    }
    
    /// <summary>
    /// With starLogin set, the update box is skipped and the screen is built at once.
    /// </summary>
    private void CheckUpdateInfo()
    {
		if (starLogin)
		{
			LoginStart();
		}
		else
		{        
			UpdateInfoCallback(UpdateInfo);
		}
	}
    /// <summary>
    /// With null, empty or exactly "Failure", the login screen is built straight away. Any other
    /// text is shown in a scrolling message box at z=-50, and the login screen is built only when
    /// the close button is pressed, after which the box is destroyed.
    /// </summary>
    private void UpdateInfoCallback(string versionUpdate)
    {
        if (string.IsNullOrEmpty( versionUpdate ) || versionUpdate.Equals("Failure") )
        {
            LoginStart();
        }
        else
        {
            GameObject updateInfo = new GameObject("updateInfo");
            updateInfo.transform.parent = transform;
            updateInfo.transform.localPosition = new Vector3(0f, 0f, -50f);
            
            Goblin father = Goblin.CreateSimple(updateInfo.transform, new Vector3(0f, 0f, -1f), "CommonBg/MsgBoxBg_Big");
            Goblin textBg = Goblin.CreateSimple(father.transform, gbd_CommonBg.TextBg_59x508, new Rect(0, 0, 509, 508), "TextBg");
            textBg.transform.localPosition = new Vector3(0, 5.1f, -1);
            textBg.transform.localScale = new Vector3(1, 0.9f, 1);
            ComUICtrl.CreatText(father.gameObject,
                                new Vector3(0, 60.725f, -2),
                                "Title",
                                MLString.VersionUpdateTip,
                                Color.white,
                                FontSize.None,
                                SpriteText.Anchor_Pos.Middle_Center,
                                SpriteText.Alignment_Type.Left, 100);

            UIScrollList list = ComUICtrl.CreateScrollList(father.gameObject,
                                                           new Vector3(0, 5f, -1),
                                                           "updateTextList", new Vector2(103f, 92f), true,
                                                           UIScrollList.ORIENTATION.VERTICAL, 0);

            ComUICtrl.CreateTexButton(father.gameObject, new Vector3(0, -51.6f, -2), () =>
            {
                LoginStart();
                Destroy(updateInfo);
            }, MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

            // A single list item holds the whole update text, so the scroll list scrolls one long
            // text sprite.
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            SpriteText textSprite = ComUICtrl.CreatText(item.gameObject,
                                                        new Vector3(-49.5f, 60.5125f, -1),
                                                        "updateText",
                                                        versionUpdate,
                                                        Color.white,
                                                        FontSize.None,
                                                        SpriteText.Anchor_Pos.Upper_Left,
                                                        SpriteText.Alignment_Type.Left, 100);

            list.AddItem(item);
        }
    }

    /// <summary>
    /// Creates the build label and the login particle effect, then picks the screen builder. The
    /// order of the checks matters because the editor check wins over every configuration and the
    /// curConfig check wins over the general third-party case.
    /// </summary>
    private void LoginStart()
    {
        buildTime = ComUICtrl.CreateTextDJ(gameObject, new Vector3(64.21793f, -97.60222f), "BuildTime", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left, 200);
        GameObject obj = Instantiate(Resources.Load("Particles/bg_ui_par_login")) as GameObject;
        if (obj != null)
        {
            obj.transform.parent = transform;
            obj.transform.localPosition = new Vector3(0f, 31f, 0f);
        }
        // For example, a device build with ThirdParty None and no matching curConfig falls through
        // to myStart, while a third party with PlatformType He10086 gets cmccStart.
        if (Application.isEditor)
        {
            myStart();
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia)
        {
            if (GameConfig.PlatformType == PlatformType.Pritadex || GameConfig.PlatformType == PlatformType.GameView)
            {
                tpStart();
            }
            else
            {
                uStart();
            }
        }
		else if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
		{
			myStart();
		}
		else if (GameConfig.curConfig == 29 || GameConfig.curConfig == 68)
		{
			ifengStart();
		}
		else if (GameConfig.ThirdParty != ThirdPartyType.None)
		{
			if (GameConfig.PlatformType == PlatformType.He10086)
			{
	            cmccStart();
			}
            else
            {
                tpStart();
            }
		}
        else
        { 
            myStart();
        }

		
		
		// The label reads "ver:<version> build:<BuildTime> dat:<DataVersion>"; NetDragon leaves
		// out the dat part.
		string version = Utility.GetVersionName();
		if(GameConfig.PlatformType == PlatformType.NetDragon)
		{
			buildTime.Text = "ver:" + version + " build:" + GameConfig.BuildTime;
		}
		else
		{
	        buildTime.Text = "ver:" + version + " build:" + GameConfig.BuildTime + " dat:" + GameConfig.DataVersion;
		}
    }

    /// <summary>
    /// Field highlighting runs only when PlatformType is None; every other platform calls the empty
    /// tpUpdate.
    /// </summary>
    protected override void Update()
    {
        base.Update();
		
		
		
		if (GameConfig.PlatformType == PlatformType.None)
		{
			myUpdate();
		}
		else
		{
			tpUpdate();
		}
    }
    /// <summary>
    /// Returns Utility.GetIMEI unchanged, for the deviceId2 field of the login request.
    /// </summary>
    public static string GetDeviceId2()
    {
        string deviceId2 = string.Empty;
		
		deviceId2 = Utility.GetIMEI();
        return deviceId2;
    }    
    /// <summary>
    /// Replaces only the username and keeps lastLoginPassword from the last LoginRequest or
    /// cmccLogin. It then saves the pair under the current user ID with the quick-register flag
    /// cleared.
    /// </summary>
    public static void setLastLogin(string username)
    {
        LoadingUIMeths.lastLoginUsername = username;
        
        LoginHistory.Instance().SetInfo(GameDataMng.UserInfo.ID.ToString(), LoadingUIMeths.lastLoginUsername, LoadingUIMeths.lastLoginPassword, false);
    }

    /// <summary>
    /// Stores the credentials statically before sending, so LogInSucceed can save them when the
    /// reply arrives. The "logIn" request also carries the game data version, which becomes "0"
    /// when Version is null, along with the uid/session, platform name and device identifiers.
    /// </summary>
    public static void LoginRequest(string username, string password, string strUid, string strSessionIdAndNickName, System.Action<JsonData> callbackAction)
    {
        lastLoginUsername = username;
        lastLoginPassword = password;
        new WebRequest("logIn", string.Empty, callbackAction,
           "userName", lastLoginUsername,
           "PassWord", lastLoginPassword,
           "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
           "ClientVersion", string.Empty,
           "Uid", strUid,
           "SessionId", strSessionIdAndNickName,
           "Platform", SerializeGameData.getPlatformName(),
		   "deviceNumber", SystemInfo.deviceUniqueIdentifier,
		   "systemType", SystemInfo.operatingSystem,
		   "deviceId2", GetDeviceId2());
    }
    /// <summary>
    /// Branches on the reply's "result" string. NameErr and PassWordErr show a 2.5 tip and clear
    /// LoginHistory, Quick and Succeed both enter the game with different quick-register flags, and
    /// any other value hits the assert.
    /// </summary>
    public static void LoginCallBack(JsonData token)
    {
        if ((string)token["result"] == "NameErr")
        {
            string strContent = MLString.ERRORTIPS_LOGIN_NAMEERR;
            Tip SystemTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            SystemTip.SetData(strContent, 2.5f);
            LoginHistory.Instance().Clear();
        }
        else if ((string)token["result"] == "PassWordErr")
        {
            string strContent = MLString.ERRORTIPS_LOGIN_PASSWORDERR;
            Tip SystemTip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
            SystemTip.SetData(strContent, 2.5f);
            LoginHistory.Instance().Clear();
        }
        else if ((string)token["result"] == "Quick")
        {
            // The bind runs after LogInSucceed has already started the in-game UI.
            LogInSucceed(true);
            if(BindAfterLogin)
            {
                if(GameDataMng.UserInfo.IsBindFacebook == 0)
                {
					PlatformFactory.getPlatformHelper().Bind();
                }
            }
        }
        else if ((string)token["result"] == "Succeed")
        {
            LogInSucceed(false);
        }
        else
        {
            MyDebug.Assert(false, "Assert error!");
        }
    }
    /// <summary>
    /// Saves the user ID, the server part and the last credentials with the quick-register flag,
    /// brings background music in line with the player's setting, and starts the in-game UI. When
    /// rating is enabled and the server asks for it, the rate countdown is set to 60*8 = 480.
    /// </summary>
    public static void LogInSucceed(bool isQuickRegister = false)
    {
        UserSetting.setUserID(GameDataMng.UserInfo.ID.ToString());
        UserSetting.setPartNo(ExtDataUp.curGameServer.part);
        LoginHistory.Instance().SetInfo(GameDataMng.UserInfo.ID.ToString(), lastLoginUsername, lastLoginPassword, isQuickRegister );
        
        bool enableBGM = UserPrefsSetting.EnableBGM;
        if (!enableBGM)
        {
            BgmManager.StopPlay(true);
        }
        else if (!BgmManager.isPlaying())
        {
            BgmManager.StartPlay(true);
        }
		MainMenuMeths.Inst.StartInGameUI();
		
		if (GameConfig.EnableRate() &&
            GameDataMng.UserInfo.IsNeedRate == 1)
        {
			SNSCardApp.RateCountdownTimer = 60*8;
		}
    }

    /// <summary>
    /// Screen chosen by curConfig 29 or 68. The saved login puts the player into one of four
    /// states. A quick-registered guest or a named non-platform account (userMl) gets only the
    /// start button and a centered server button. A platform-bound (kPlatform) or empty login gets
    /// login/logout controls plus a quick-login start button.
    /// </summary>
    private void ifengStart()
    {
        MyDebug.Log("ifengStart");
		LoginHistory.Instance().Init();
		
        OneLoginInfo loginInfo = LoginHistory.Instance().GetInfo();
        // For example, a saved username equal to FHPlatformHelper.kPlatform that is not
        // quick-registered makes userMl and guest false, so hasLoginKuang is false.
        bool noTouristPlayer = loginInfo.Username == FHPlatformHelper.kPlatform;
        bool noPlayer = string.IsNullOrEmpty(loginInfo.Username);
        bool guest = loginInfo.IsQuickRegister;
        bool userMl = !noTouristPlayer && !noPlayer && !guest;
        bool hasLoginKuang = guest || userMl;

        string username = loginInfo.Username;
        string password = loginInfo.Password;

        MyDebug.Log("username: " + username);
        MyDebug.Log("password: " + username);
        MyDebug.Log("quick: " + loginInfo.IsQuickRegister);
		MyDebug.Log("user id: " + loginInfo.ID);




        GameObject UIbg = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -22.4835f, 0f), "StartGame");
        GameObject obj = new GameObject("buttons");
        obj.transform.parent = transform;
        obj.transform.localPosition = new Vector3(0, -9, 0);

        FHPlatformHelper fhPlatformHelper = PlatformFactory.getPlatformHelper() as FHPlatformHelper;

        if (hasLoginKuang)
        {
            ImageButton ImgBtn = ComUICtrl.CreateImageButton(UIbg.gameObject, new Vector3(0f, -39f, 5f), "ShouYe/botton", () =>
            {
                setCurServer();
                // A guest account is first handed to the helper with FromGuestAccount and then
                // logged in with QuickLogin; a userMl account goes through the helper's Login.
                if (guest)
                {
                    fhPlatformHelper.FromGuestAccount(username, password);
                    fhPlatformHelper.QuickLogin();
                }
                else if (userMl)
                {
                    fhPlatformHelper.Login();
                }
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            ChangeImageButton info = ImgBtn.gameObject.AddComponent<ChangeImageButton>();
            info.SetFucUpdate(() => { return 1; }, 0.4f, (int)CAMERA_DEPTH.Normal, true);
            ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton01");
            ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton02");
        }
        else
        {
            if (fhPlatformHelper.IsLogin())
            {
                showUserName(fhPlatformHelper);
            }

            // Logout is offered only when the helper is logged in and bound; otherwise the button
            // commits the server and calls Login.
            if (fhPlatformHelper.IsLogin() && fhPlatformHelper.IsBind())
            {
                ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(-28.40875f, -75, -1), () =>
                {
                    PlatformFactory.getPlatformHelper().Logout();
                }, MLString.FH_ZhuXiao, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            }
            else
            {
                ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(-28.40875f, -75, -1), () =>
                {
                    setCurServer();
                    PlatformFactory.getPlatformHelper().Login();
                }, MLString.FH_DengLu, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            }

            ImageButton ImgBtn = ComUICtrl.CreateImageButton(UIbg.gameObject, new Vector3(0, -39, 5), "ShouYe/botton", () =>
            {
                setCurServer();

                fhPlatformHelper.QuickLogin();
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            var info = ImgBtn.gameObject.AddComponent<ChangeImageButton>();
            info.SetFucUpdate(() => { return 1; }, 0.4f, (int)CAMERA_DEPTH.Normal, true);
            ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton01");
            ComUICtrl.CreateAsyncTextureSprite_ScreenPos(ImgBtn.gameObject, new Vector3(0, 0, -0.5f), "ShouYe/botton02");
        }

        // The server button is centered when the login/logout button is absent and sits at
        // x=28.40875 when it is present.
        selectServer = ComUICtrl.CreateTexButton(obj.gameObject, new Vector3(hasLoginKuang ? 0 : 28.40875f, -75, -1), null,
                                                    ExtDataUp.curGameServer.Name, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        Goblin.CreateSimple(selectServer.transform, new Vector3(11, 8.349136f, -2), "Server/type_" + ExtDataUp.nowSelectedServer.type, null);

        selectServer.ButtonCallBack = () =>
        {
            if (serverSelectPanel == null)
            {
                serverSelectPanel = PageBase.CreatePanel<ServerSelectPanel>(transform, new Vector3(0, -26, -10));
                serverSelectPanel.SelectBtn = selectServer;
            }
            else
            {
                Destroy(serverSelectPanel.gameObject);
            }
        };

        iTween.MoveFrom(UIbg.gameObject, iTween.Hash("x", 700, "time", 1, "EaseType", iTween.EaseType.linear));
        iTween.MoveFrom(obj.gameObject, iTween.Hash("y", -700, "time", 1, "EaseType", iTween.EaseType.linear));
    }
    /// <summary>
    /// Shows the helper's user name in the top right, or the FH_ShiWanZhangHao label when the
    /// account is not bound. The backing rect is sized from the text in the same way as in tpStart.
    /// </summary>
    void showUserName(FHPlatformHelper fhPlatformHelper)
    {
        string name = fhPlatformHelper.GetUserName();

        if (!fhPlatformHelper.IsBind())
        {
            name = MLString.FH_ShiWanZhangHao;
        }

        SpriteText nameText = ComUICtrl.CreatText(gameObject, new Vector3(63.34918f, 95.80934f, -2), "name", name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);
        Goblin nameBack = Goblin.CreateSimple(nameText.transform, gbd_comm.TextBackCenter,
                                              new Rect(-nameText.boundary.x * UIManager.ScreenPos2LocalPos,
                                                       -nameText.boundary.y * UIManager.ScreenPos2LocalPos,
                                                       (nameText.boundary.x * UIManager.ScreenPos2LocalPos) + 28,
                                                       nameText.boundary.y * UIManager.ScreenPos2LocalPos + 8)
                                              , "JingJiu/txtbg");
        nameBack.transform.localPosition = new Vector3(-1.83448f, 1.082916f, 1);

        nameBack.SetCellColor(new Color(0, 0, 0, 0.3f), 0);
    }
}
