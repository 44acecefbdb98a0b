/*
 * Drives the client's network startup and account requests through WWW downloads awaited in
 * coroutines, with progress kept in static fields. Start shows a mask and tries the
 * inspector-given mirror URLs one at a time; the first mirror that answers supplies baseConfigSIP,
 * and the notice and server config are then fetched from it together. Update polls the mirror
 * retry and, once the base URL, notice and config flags are all set, dismisses the mask and
 * reveals the login panel. Login, registration, quick registration, renaming, password change and
 * billboard requests go to ServerConfigData._Instance.webServerURL, so they depend on the config
 * load. Their line-based replies start with a status entry whose value "1" means success, and
 * results go into GamePlayerInfo, PlayerPrefs and the dialog or login UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CS2WebServer.DataStruct;
using UnityEngine;

public class WebLogic : MonoBehaviour {

	public GameObject panel_notice;
	public UILabel lab_notice;
	/// <summary>
	/// Last notice text read from the server, kept static and also copied into lab_notice.
	/// </summary>
	public static string noticeContent = string.Empty;

	/// <summary>
	/// Mirror base URLs tried in array order; "/ttbcdSIP.txt" is appended to each, and the reply
	/// text becomes baseConfigSIP.
	/// </summary>
	public string[] baseWebServerForIP;

    /// <summary>
    /// Base URL for notice_mm.txt and GetServerConfig.txt; the initial value is overwritten by the
    /// first mirror that answers.
    /// </summary>
    public static string baseConfigSIP = "http://203.0.113.1:8083/";//外网服务器配置文件存放处.

	//==================================
	
	public static int tryDownloadIPCount;


	/// <summary>
	/// Time.time of the last mirror request, used to keep 6 seconds between attempts.
	/// </summary>
	public static float lastCheckDownloadIPTime;
	/// <summary>
	/// Set when a mirror answers; it stops further mirror attempts and is one of the three
	/// conditions for showing the login panel.
	/// </summary>
	public static bool isDownloadBaseIPOK;

	public static bool isDownloadSConfigOK;
 
	
	//======================
	public static bool isNeedShowNewNotice;
	/// <summary>
	/// Time.time of the last notice and config requests, used for the 1200-second and 10-second
	/// refresh spacing.
	/// </summary>
	public static float lastCheckNoticeTime;
	public static float lastCheckGSConfigTime;
	/// <summary>
	/// Set true by the config and notice handlers on success and false on error; the mask gate in
	/// Update waits on both.
	/// </summary>
	public static bool isReadGSConfigSuccess;
	public static bool isReadNoticeSuccess;
	//======================

	public DialogControl dialogControl;
	public BillboardUIControl billboardUIControl;
	public LoginUIControl loginUIControl;
	public MaskUIControl maskUIControl;
	public GameObject panel_login;
	public GameObject panel_modifyName;
    /// <summary>
    /// Makes Update's mask dismissal run once per load; the reset methods set it false again to
    /// re-arm it.
    /// </summary>
    private bool isDismissMask = false;
    /// <summary>
    /// Set by WaitForWWWLogin: true after a successful reply, false after any other status.
    /// </summary>
    public static bool isLoginSuccess;


    public static bool isForbidenLogin;
    
	// Use this for initialization
	void Start () {
        
		// Keeps this object across scene loads, so requests still in flight finish after a scene
		// change.
		DontDestroyOnLoad(this);

		maskUIControl.showMask("服务器基础数据加载中", true);
		// quickCheck true skips the 6-second wait, so the first mirror is requested at once.
		startDownloadBaseIP(true);

		// Hidden until Update sees that the mirror, notice and config loads have all succeeded.
		panel_login.SetActive(false);

		// Saved credentials prefill the login form, with empty strings if none were stored.
		GamePlayerInfo.myBasicInfo.playerLoginName = PlayerPrefs.GetString("ttbcd_PlayerLoginName", string.Empty); 
		GamePlayerInfo.myBasicInfo.playerLoginPwd = PlayerPrefs.GetString("ttbcd_PlayerLoginPwd", string.Empty);
		loginUIControl.setPlayerLoginNameAndLoginPwd(GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd);
		              
	}

	// Update is called once per frame
	void Update () {
        
		// Called every frame; it does nothing after success, and otherwise starts the next mirror
		// once 6 seconds have passed and mirrors remain.
		startDownloadBaseIP(false);

		// Notice refresh starts only after a first successful read; with the false flag a request
		// is sent only when 1200 seconds have passed since the last one.
		if (isReadNoticeSuccess == true)
		{
			startReadNotice(false);
		}

		// isDismissMask keeps this from repeating every frame after all three loads first finish.
		if (isDownloadBaseIPOK == true && isReadNoticeSuccess == true && isReadGSConfigSuccess == true && isDismissMask == false)
		{                                     
			maskUIControl.dismissMask();
			panel_login.SetActive(true);
			isDismissMask = true;
		}


		if (isDownloadBaseIPOK == true && isReadNoticeSuccess == true && isReadGSConfigSuccess == false)
		{
		} 



	}
	//-------------------------------------------------------------------------------------------------------------------
	
	public void startDownloadBaseIP(bool quickCheck)
	{
		if (isDownloadBaseIPOK == false)
		{
            // Example with three mirrors that all fail: requests start at about 0, 6 and 12
            // seconds, and then tryDownloadIPCount equals the length, so no more start until
            // resetDownloadBaseIP.
            if (Time.time - lastCheckDownloadIPTime >= 6f || quickCheck)
            {
                if (tryDownloadIPCount < baseWebServerForIP.Length)
                {
                    WWW www = new WWW(baseWebServerForIP[tryDownloadIPCount] + "/ttbcdSIP.txt");
                    StartCoroutine(WaitForWWWDownloadBaseIP(www));
                    lastCheckDownloadIPTime = Time.time;
                    // The counter advances when a request starts, not when it ends, so a failure
                    // handler sees how many mirrors were already started.
                    tryDownloadIPCount++;
                }
            }
		}
	}
	
	/// <summary>
	/// Restarts the mirror search from the first entry and re-arms the mask gate. Backdating
	/// lastCheckDownloadIPTime by 10 seconds means the 6-second spacing is already met on the next
	/// poll.
	/// </summary>
	public void resetDownloadBaseIP()
	{
		isDownloadBaseIPOK = false;
		tryDownloadIPCount = 0;
		lastCheckDownloadIPTime = Time.time - 10f;
		DialogControl.dialogST = DialogControl.DIALOG_ST_NONE;
		isDismissMask = false;
		isReadGSConfigSuccess = false;
		startDownloadBaseIP(true);	
	}
	
	
	/// <summary>
	/// On error it tries to start another mirror, and it shows the base error dialog once every
	/// mirror has been started. On success it stores the reply as baseConfigSIP and chains into the
	/// notice and config downloads.
	/// </summary>
	private IEnumerator WaitForWWWDownloadBaseIP(WWW www)
	{
		yield return www;
		if (www.error != null)
		{
			startDownloadBaseIP(false);
			isDownloadBaseIPOK = false;
			if (tryDownloadIPCount >= baseWebServerForIP.Length)
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_BASEIP;
				dialogControl.showReadBaseIPErrDialog();
				maskUIControl.dismissMask();		
			}	
		}
		else
		{
			isDownloadBaseIPOK = true;
			tryDownloadIPCount = 0;
           
			// Trimming drops surrounding whitespace, such as a trailing newline, which would
			// otherwise end up inside the notice and config URLs.
			baseConfigSIP = WWW.UnEscapeURL(www.text.Trim());
			
			startReadGameServerConfig(true);
	  	}			
	}
	//-------------------------------------------------------------------------------------------------------------------
	#region 
	public void startReadGameServerConfig(bool quickCheck)
	{
		// Both requests go out together; each handler sets its own flag, and Update waits for
		// both.
		startReadNotice(quickCheck);
		startReadGameServerBasicConfig(quickCheck);
	}
	
	/// <summary>
	/// Retry entry point. Without a base URL it repeats the whole mirror search; otherwise it
	/// clears the notice and config flags, re-requests both at once and shows the loading mask
	/// again until Update's gate passes.
	/// </summary>
	public void resetReadGameServerConfig()
	{
		if (isDownloadBaseIPOK == false)
		{
			resetDownloadBaseIP();
		}
		else
		{
			DialogControl.dialogST = DialogControl.DIALOG_ST_NONE;
			maskUIControl.dismissMask();
			
			isReadNoticeSuccess = false;
			isReadGSConfigSuccess = false;
			isDismissMask = false;
			
			startReadGameServerConfig(true);
			maskUIControl.showMask("服务器基础数据加载中", true);
		}
	}
	
	public void startReadNotice(bool isQuickCheck)
	{
		// 1200 seconds is 20 minutes between refreshes, unless isQuickCheck forces a request.
		if (Time.time - lastCheckNoticeTime >= 1200f || isQuickCheck)
		{
			WWW www = new WWW(baseConfigSIP + "/notice_mm.txt");
			StartCoroutine(WaitForWWWReadNotice(www));
			lastCheckNoticeTime = Time.time;
		}
	}
	
	public void startReadGameServerBasicConfig(bool isQuickCheck)
	{
		// A new config request needs 10 seconds since the last one unless isQuickCheck is true.
		if (Time.time - lastCheckGSConfigTime >= 10f || isQuickCheck)
		{
			WWW www = new WWW(baseConfigSIP + "/GetServerConfig.txt");
			StartCoroutine(WaitForWWWReadGameServerConfig(www));
			lastCheckGSConfigTime = Time.time;
		}		
	}

	/// <summary>
	/// A failed read sets the notice error state and shows the server config error dialog; a
	/// successful read stores the text statically and displays it.
	/// </summary>
	IEnumerator WaitForWWWReadNotice(WWW www)
	{
		yield return www;
		
        if (www.error != null)
        {
        	DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_NOTICE;	
			dialogControl.showReadServerConfigErrDialog();		
			isReadNoticeSuccess = false;
			maskUIControl.dismissMask();
		}
		else
		{
			isReadNoticeSuccess = true;	
			lab_notice.text = noticeContent = www.text;
		}
	}
	
	
	
	/// <summary>
	/// Parses a reply with one entry per line in fixed order: 0 main server, 1 child server count,
	/// 2 child server list, 3 child names, 4 web server URL, 5 CDN URLs, 6 and 7 channel names and
	/// URLs, 8 version, 9 force-update flag, 10 and 11 idle check times, 12 room counts.
	/// </summary>
	IEnumerator WaitForWWWReadGameServerConfig(WWW www)
	{
        yield return www;
		if (www.error != null)
        {
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_SCONFIG;		
			dialogControl.showReadServerConfigErrDialog();		
			isReadGSConfigSuccess = false;
			maskUIControl.dismissMask();
        }
        else
        {
			// A reply with fewer than thirteen entries throws on indexing before
			// isReadGSConfigSuccess is set.
			string[] tmpStr = Tools.splitStrByLine(www.text);
			ServerConfigData._Instance = new ServerConfigData();
			ServerConfigData._Instance.mainServerIPAndPort = tmpStr[0].Trim();
			ServerConfigData._Instance.childServersNum = Convert.ToInt32(tmpStr[1].Trim());
			ServerConfigData._Instance.childServersIPAndPort = tmpStr[2].Trim();
			ServerConfigData._Instance.childServersName = tmpStr[3].Trim();

			ServerConfigData._Instance.webServerURL = tmpStr[4].Trim();
			ServerConfigData._Instance.cdnServersURL = tmpStr[5].Trim();

			ServerConfigData._Instance.channelsName = tmpStr[6].Trim();
			ServerConfigData._Instance.channelsURL = tmpStr[7].Trim();

			// Invariant culture makes "0.5" parse as one half on any device locale; the same holds
			// for entries 10 and 11.
			ServerConfigData._Instance.version = Convert.ToSingle(tmpStr[8].Trim(), System.Globalization.CultureInfo.InvariantCulture);

			// Only the exact text 1 after trimming sets the flag; any other value clears it.
			if (tmpStr[9].Trim().Equals("1"))
			{
				ServerConfigData._Instance.isNeedForceUpdateClient = true;
			}
			else
			{
				ServerConfigData._Instance.isNeedForceUpdateClient = false;
				
			}
			ServerConfigData._Instance.checkPlayerNotPlayTimeNormal = Convert.ToSingle(tmpStr[10].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			ServerConfigData._Instance.checkPlayerNotPlayTimeGold = Convert.ToSingle(tmpStr[11].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			ServerConfigData._Instance.roomsNum = tmpStr[12].Trim();
			isReadGSConfigSuccess = true;

			// The parallel IP and port lists are rebuilt from scratch, and entries without a colon
			// are skipped, so "hostA:5051|x|hostB:5052" gives IPs hostA and hostB with ports 5051
			// and 5052.
			GameConst.LIST_CHILD_SERVER_IP.Clear();
			GameConst.LIST_CHILD_SERVER_PORT.Clear();
			string[] tmpServerIPAndPorts = ServerConfigData._Instance.childServersIPAndPort.Split('|');
			for (int i = 0; i < tmpServerIPAndPorts.Length; i ++)
			{
				if (tmpServerIPAndPorts[i].Contains(":"))
				{
					string[] tmpAry = tmpServerIPAndPorts[i].Trim().Split(':');
					GameConst.LIST_CHILD_SERVER_IP.Add(tmpAry[0]); 
					GameConst.LIST_CHILD_SERVER_PORT.Add(Convert.ToInt32(tmpAry[1]));
				}
			} 
			
			//================检查是否有新的客户端版本
            if (ServerConfigData._Instance.version != 3.3f
            	&& ServerConfigData._Instance.isNeedForceUpdateClient) {
                // The forced-update dialog needs both a version other than 3.3 and the force flag
                // set; either condition alone shows nothing.
                DialogControl.dialogST = DialogControl.DIALOG_VERSION_OLD;
                dialogControl.showNewVersionNeedForceUpdate();
            } 
        }		
	}
    #endregion
	//-------------------------------------------------------------------------------------------------------------------
	public void startLogin(string playerLoginName, string playerLoginPwd)
	{
		// The name and password are URL-escaped into the query, and the reply is handled in
		// WaitForWWWLogin.
		WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/Login.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + "&playerLoginPwd=" + WWW.EscapeURL(playerLoginPwd));
		StartCoroutine(WaitForWWWLogin(www));
	}
	
	/// <summary>
	/// After unescaping, the reply holds a status, then ID, login name, password, nickname, email,
	/// phone and quick-registration flag, then gold, silver, three extra money values, score and
	/// kill points. On success these go to GamePlayerInfo and PlayerPrefs and the login UI is told;
	/// an error or any other status shows the login error dialog.
	/// </summary>
	IEnumerator WaitForWWWLogin(WWW www)
	{
		yield return www;
        if (www.error != null)
        {
			maskUIControl.dismissMask(); 
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_LOGIN;
			dialogControl.showLoginErrDialog();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBasicInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerLoginName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[3].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerName = Tools.getLineValue(tmpStrs[4].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.Email = Tools.getLineValue(tmpStrs[5].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.Tel = Tools.getLineValue(tmpStrs[6].Trim()).Trim();
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBasicInfo.playerName);
				PlayerPrefs.SetString("ttbcd_PlayerLoginName", GamePlayerInfo.myBasicInfo.playerLoginName); 
				PlayerPrefs.SetString("ttbcd_PlayerLoginPwd", GamePlayerInfo.myBasicInfo.playerLoginPwd);  
				PlayerPrefs.Save();
				
				if (Tools.getLineValue(tmpStrs[7].Trim()).Trim().Equals("1"))
				{
					GamePlayerInfo.myBasicInfo.isQuickReg = true;
				}
				else
				{
					GamePlayerInfo.myBasicInfo.isQuickReg = false;
				}
				
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = Convert.ToInt32(Tools.getLineValue(tmpStrs[8].Trim()));
				GamePlayerInfo.myChildGameInfo.silverMoney = Convert.ToInt32(Tools.getLineValue(tmpStrs[9].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx1 = Convert.ToInt32(Tools.getLineValue(tmpStrs[10].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx2 = Convert.ToInt32(Tools.getLineValue(tmpStrs[11].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx3 = Convert.ToInt32(Tools.getLineValue(tmpStrs[12].Trim()));
				GamePlayerInfo.myChildGameInfo.score = Convert.ToInt32(Tools.getLineValue(tmpStrs[13].Trim()));
				GamePlayerInfo.myChildGameInfo.killPoint = Convert.ToInt32(Tools.getLineValue(tmpStrs[14].Trim()));

                // Writes a second copy of the login name under a key without the ttbcd_ prefix.
                PlayerPrefs.SetString("playerLoginName",GamePlayerInfo.myBasicInfo.playerLoginName);
				PlayerPrefs.Save();

				isLoginSuccess = true;
				
				loginUIControl.loginSuccess();
				maskUIControl.dismissMask();
			}
			else
			{
				isLoginSuccess = false;
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_LOGIN;
				dialogControl.showLoginErrDialog();
				maskUIControl.dismissMask();
			}

		}
	}
	
	/// <summary>
	/// Sends the same Login.aspx request as startLogin but handles the reply quietly: there is no
	/// mask, dialog or loginSuccess call, and it only refreshes GamePlayerInfo and the saved
	/// strings.
	/// </summary>
	public void startGetMySelfInfo(string playerLoginName, string playerLoginPwd)
	{
		WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/Login.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + "&playerLoginPwd=" + WWW.EscapeURL(playerLoginPwd));
		StartCoroutine(WaitForWWWGetMySelfInfo(www));
	}	
	
	
	IEnumerator WaitForWWWGetMySelfInfo(WWW www)
	{
		yield return www;
        // Network errors and non-1 statuses leave the cached data unchanged.
        if (www.error != null)
        {
			// no deal
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBasicInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerLoginName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[3].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerName = Tools.getLineValue(tmpStrs[4].Trim()).Trim();
				
				GamePlayerInfo.myBasicInfo.Email = Tools.getLineValue(tmpStrs[5].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.Tel = Tools.getLineValue(tmpStrs[6].Trim()).Trim();		
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBasicInfo.playerName);
				PlayerPrefs.SetString("ttbcd_PlayerLoginName", GamePlayerInfo.myBasicInfo.playerLoginName); 
				PlayerPrefs.SetString("ttbcd_PlayerLoginPwd", GamePlayerInfo.myBasicInfo.playerLoginPwd); 
				PlayerPrefs.Save();
				
				Debug.Log("GamePlayerInfo.myBasicInfo.playerName " + GamePlayerInfo.myBasicInfo.playerName);
				
				if (Tools.getLineValue(tmpStrs[7].Trim()).Trim().Equals("1"))
				{
					GamePlayerInfo.myBasicInfo.isQuickReg = true;
				}
				else
				{
					GamePlayerInfo.myBasicInfo.isQuickReg = false;
				}
				
				GamePlayerInfo.myChildGameInfo.goldenMoney = Convert.ToInt32(Tools.getLineValue(tmpStrs[8].Trim()));
				GamePlayerInfo.myChildGameInfo.silverMoney = Convert.ToInt32(Tools.getLineValue(tmpStrs[9].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx1 = Convert.ToInt32(Tools.getLineValue(tmpStrs[10].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx2 = Convert.ToInt32(Tools.getLineValue(tmpStrs[11].Trim()));
				GamePlayerInfo.myChildGameInfo.moneyEx3 = Convert.ToInt32(Tools.getLineValue(tmpStrs[12].Trim()));
				GamePlayerInfo.myChildGameInfo.score = Convert.ToInt32(Tools.getLineValue(tmpStrs[13].Trim()));
				GamePlayerInfo.myChildGameInfo.killPoint = Convert.ToInt32(Tools.getLineValue(tmpStrs[14].Trim()));
			}
			else
			{

			}
		
		}
	}
	#region 
	
	//-------------------------------------------------------------------------------------------------------------------
	public void startReg(string playerLoginName, string playerLoginPwd, string playerName)
	{
	    WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/reg.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + "&playerLoginPwd=" + 
					WWW.EscapeURL(playerLoginPwd) + "&playerName=" + WWW.EscapeURL(playerName));
		StartCoroutine(WaitForWWWReg(www));	
	}	

	/// <summary>
	/// On success, the server's login name and password (reply entries 1 and 2) fill the form and
	/// cache. The nickname comes from the registration input field, not from the reply.
	/// </summary>
	IEnumerator WaitForWWWReg(WWW www)
	{
		yield return www;
        if (www.error != null)
        {
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_REG;
			dialogControl.showQuickRegErrDialog();
		}
		else
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				loginUIControl.setPlayerLoginNameAndLoginPwd(Tools.getLineValue(tmpStrs[1].Trim()), Tools.getLineValue(tmpStrs[2].Trim()));
				GamePlayerInfo.myBasicInfo.playerLoginName = Tools.getLineValue(tmpStrs[1].Trim());
				GamePlayerInfo.myBasicInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[2].Trim());
				GamePlayerInfo.myBasicInfo.playerName = loginUIControl.input_regNickName.value.Trim();
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBasicInfo.playerName);
				PlayerPrefs.SetString("ttbcd_PlayerLoginName", GamePlayerInfo.myBasicInfo.playerLoginName); 
				PlayerPrefs.SetString("ttbcd_PlayerLoginPwd", GamePlayerInfo.myBasicInfo.playerLoginPwd); 
				PlayerPrefs.Save();
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_REG;
				dialogControl.showQuickRegOKDialog(GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd, GamePlayerInfo.myBasicInfo.playerName);
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_REG;
				dialogControl.showQuickRegErrDialog();
			}		
		}		
	}

	/// <summary>
	/// Takes no credentials; the reply supplies the new account.
	/// </summary>
	public void startQuickReg()
	{
		WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/quickReg.aspx");
		StartCoroutine(WaitForWWWQuickReg(www));
	}
	
	/// <summary>
	/// The reply holds a status, ID, login name, password, nickname, gold and silver; the other
	/// money fields, email and phone keep their previous values.
	/// </summary>
	IEnumerator WaitForWWWQuickReg(WWW www)
	{
		yield return www;
        if (www.error != null)
        {
        	DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_QUICK_REG;
			dialogControl.showQuickRegErrDialog();
        }
        else
        {
			Debug.Log("read ok");
        
		    string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBasicInfo.playerID = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerLoginName = Tools.getLineValue(tmpStrs[2].Trim()).Trim();
				GamePlayerInfo.myBasicInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[3].Trim()).Trim();
				// The nickname is unescaped once more, after the whole reply was already
				// unescaped.
				GamePlayerInfo.myBasicInfo.playerName = WWW.UnEscapeURL(Tools.getLineValue(tmpStrs[4].Trim()).Trim());
				GamePlayerInfo.myChildGameInfo.goldenMoney = Convert.ToInt32(Tools.getLineValue(tmpStrs[5].Trim()).Trim());
				GamePlayerInfo.myChildGameInfo.silverMoney = Convert.ToInt32(Tools.getLineValue(tmpStrs[6].Trim()).Trim());
				
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBasicInfo.playerName);
				PlayerPrefs.SetString("ttbcd_PlayerLoginName", GamePlayerInfo.myBasicInfo.playerLoginName); 
				PlayerPrefs.SetString("ttbcd_PlayerLoginPwd", GamePlayerInfo.myBasicInfo.playerLoginPwd); 
				PlayerPrefs.Save();
				loginUIControl.setPlayerLoginNameAndLoginPwd(GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd);
				 
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_QUICKREG;
				dialogControl.showQuickRegOKDialog_02___no_Name(GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd, GamePlayerInfo.myBasicInfo.playerName);
				
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_QUICK_REG;
				dialogControl.showQuickRegErrDialog();
			}

        }

	}
	
	public void startModifyName(string playerLoginName, string playerLoginPwd, string playerNewName)
	{
	    WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/modifyName.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + 
			"&playerLoginPwd=" + WWW.EscapeURL(playerLoginPwd) + "&playerNewName=" + WWW.EscapeURL(playerNewName));
		StartCoroutine(WaitForWWWModifyName(www));	
	}	

	/// <summary>
	/// A network error goes to the dialog with false; a reply whose status is not 1 only shows a
	/// mask message saying the nickname duplicates another player's.
	/// </summary>
	IEnumerator WaitForWWWModifyName(WWW www)
	{
		yield return www;
        if (www.error != null)
        {
        	DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_MODIFY_NAME;
			dialogControl.showDialogModifyResult(false);
		}
		else  
		{
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1")) 
			{
				// Only the nickname is saved; the form is refreshed with the unchanged login name
				// and password.
				GamePlayerInfo.myBasicInfo.playerName = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				PlayerPrefs.SetString("ttbcd_PlayerNickName", GamePlayerInfo.myBasicInfo.playerName);
				PlayerPrefs.Save();
				loginUIControl.setPlayerLoginNameAndLoginPwd(GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd);
               
				dialogControl.handle_after_suc___Name_nickname();

			}
			else
			{
				maskUIControl.showMask("您的昵称与其他玩家重复,请重新输入.", false, 3f);
			}
		}
	}  
	 
	
	public void startModifyPwd(string playerLoginName, string playerLoginPwd, string playerNewPwd)
	{
		Debug.Log("modify pwd");
	    WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/modifyPwd.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName) + 
			"&playerLoginPwd=" + WWW.EscapeURL(playerLoginPwd) + "&playerNewPwd=" + WWW.EscapeURL(playerNewPwd)); 
		StartCoroutine(WaitForWWWModifyPwd(www));	
	}	

	/// <summary>
	/// On success, reply entry 1 becomes the in-memory password and fills the form; this handler
	/// does not write it to PlayerPrefs.
	/// </summary>
	IEnumerator WaitForWWWModifyPwd(WWW www)
	{
		yield return www;
        if (www.error != null)
        {
        	Debug.Log("err = " + www.error);
			DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_MODIFY_PWD;
			dialogControl.showModifyPwdErrDialog();
		}
		else
		{
			Debug.Log("read ok");
			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1"))
			{
				GamePlayerInfo.myBasicInfo.playerLoginPwd = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				loginUIControl.setPlayerLoginNameAndLoginPwd(GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd);
				dialogControl.showModifyPwdOKDialog();
				DialogControl.dialogST = DialogControl.DIALOG_ST_OK_MODIFY_PWD;
			}
			else
			{
				DialogControl.dialogST = DialogControl.DIALOG_ST_ERR_MODIFY_PWD;
				dialogControl.showModifyPwdErrDialog();
			}

		}

	}
	
	//
	public void startGetBillboard(string playerLoginName)
	{
		
		WWW www = new WWW(ServerConfigData._Instance.webServerURL + "/getBillboard.aspx?playerLoginName=" + WWW.EscapeURL(playerLoginName));

		StartCoroutine(WaitForWWWGetBillboard(www));
		
	}
	
	/// <summary>
	/// Errors and non-1 statuses leave the billboard as it was. Entry 1, the '|'-separated
	/// name,kills,deaths list, is passed on unchanged.
	/// </summary>
	IEnumerator WaitForWWWGetBillboard(WWW www)
	{
		yield return www;
        if (www.error != null)
        {   
			
		}
		else
		{

			string[] tmpStrs = Tools.splitStrByLine(WWW.UnEscapeURL(www.text));
			if (Tools.getLineValue(tmpStrs[0].Trim()).Equals("1")) 
			{

				string billboardStr = Tools.getLineValue(tmpStrs[1].Trim()).Trim();
				// The server's rank is shifted up by one: 0 shows as rank 1, and -1 becomes 0,
				// which setBillboardData shows as no rank.
				int rank = Convert.ToInt32(Tools.getLineValue(tmpStrs[2].Trim()).Trim()) + 1;
				billboardUIControl.setBillboardData(billboardStr, rank);
			}
		}		
	}	
	
	#endregion
}
