/*
 * Handles the login screen's buttons. Each handler first ignores the click while
 * MaskUIControl.isShowMaskNow is set, then validates input. It then starts a request through
 * WebLogic and shows progress or errors via DialogControl and MaskUIControl, or swaps panels.
 * Start loads the forbidden-word list into a static array that the static word checks read. It
 * also keeps the UI and web objects across scene loads and fills the login fields from
 * PlayerPrefs, which setPlayerLoginNameAndLoginPwd writes.
 */
using UnityEngine;

public class LoginUIControl : MonoBehaviour
{
    //登录页面
    public UIInput          input_loginName;
    public UIInput          input_loginPwd;
    
    //注册页面
    public UIInput          input_regLoginName;
    public UIInput          input_regLoginPwd;
    public UIInput          input_regNickName;

    //修改密码
    public UIInput          input_modifyPwdLoginName;
    public UIInput          input_modifyPwdLoginPwd;
    public UIInput          input_modifyPwdLoginNewPwd;
    public UIInput          input_modifyPwdLogin2NdNewPwd;

    public WebLogic         webLogic;
    public DialogControl    dialogControl;
    public HelpUIControl    helpUIControl;
    public MaskUIControl    maskUIControl;

    public GameObject       panel_reg;         //注册界面
    public GameObject       loginBox;          //设置/登录_box_01
    public GameObject       panel_loginLeft;   //设置/登录_box_02
    public GameObject       panel_modifyPwd;   //修改密码界面
    public GameObject       ui_root;
    public GameObject       uiControlObj;
    public GameObject       webLogicObj;


    //--------------------------------------------------------
    public static string[]       forbidenKeys ;
    public GameObject            Panel_login_register_01;    

    //--------------------------------------------------------

    private void Start()
    {
        //读取屏蔽词列表
        TextAsset binAsset=Resources.Load("forbidenKey",typeof(TextAsset))as TextAsset;
        // Splits on '\r' only: the CRLF text "a\r\nb" gives "a" and "\nb", and the Trim in the
        // checks turns the latter into "b".
        forbidenKeys = binAsset.text.Trim().Split('\r');

        //告诉Unity切换场景的时候不能摧毁有脚本的物体
        DontDestroyOnLoad(ui_root);
        DontDestroyOnLoad(uiControlObj);
        DontDestroyOnLoad(webLogicObj);

        // Missing keys give empty fields.
        input_loginName.value = PlayerPrefs.GetString("playerLoginName", string.Empty);
        input_loginPwd.value = PlayerPrefs.GetString("playerLoginPwd", string.Empty);
    }

    private void Update()
    {
    }

    //设置登录用户名和登录密码
    public void setPlayerLoginNameAndLoginPwd(string playerLoginName, string playerLoginPwd)
    {
        PlayerPrefs.SetString("playerLoginName", playerLoginName);
        PlayerPrefs.SetString("playerLoginPwd", playerLoginPwd);
        // Save writes the preferences right away instead of waiting for the application to quit.
        PlayerPrefs.Save();

        input_loginName.value = playerLoginName;
        input_loginPwd.value = playerLoginPwd;
    }

    //设置登录用户名和登录密码---》》 设置为空
    public void setPlayerLoginNameAndLoginPwd___to_null()
    {
        // Clears only the fields; the saved preferences stay and refill them on the next Start.
        input_loginName.value = string.Empty;
        input_loginPwd.value = string.Empty;
    }

    //点击注册按钮
    public void clickLoginReg()
    {
        // Every button handler starts with this guard, so a visible mask acts as an input lock.
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }
        print("clickLoginReg");

        panel_reg.SetActive(true);

        loginBox.SetActive(false);
        panel_loginLeft.SetActive(false);
    }

    //点击登录账号界面的确认注册键
    public void clickLoginConfirmReg()
    {      
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        string regLoginName = input_regLoginName.value.Trim();
        string regLoginPwd = input_regLoginPwd.value.Trim();
        string regNickName = input_regNickName.value.Trim();

        // Unlike clickLoginConfirmReg____new, empty fields are not rejected here, and the
        // registration panel stays active.
        if(checkIsForbiddenKeyWord(regLoginName) || checkIsForbiddenKeyWord(regLoginPwd) || checkIsForbiddenKeyWord(regNickName))
        {
            maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
            return;
        }

        // Request first, then the waiting dialog with code 92.
        webLogic.startReg(regLoginName, regLoginPwd, regNickName);
        dialogControl.showDialogReging();
    }



    //点击登录账号界面的确认注册键  ： 修改：加上if（  ） 语句
    public void clickLoginConfirmReg____new()
    {
        if (MaskUIControl.isShowMaskNow)
        {
            return;
        }

        string regLoginName = input_regLoginName.value.Trim();
        string regLoginPwd = input_regLoginPwd.value.Trim();
        string regNickName = input_regNickName.value.Trim();

        // All three fields must be non-empty after trimming; otherwise the mask shows the error
        // for 3 seconds.
        if (regLoginName.Equals(string.Empty) || regLoginPwd.Equals(string.Empty) || regNickName.Equals(string.Empty))
        {
            maskUIControl.showMask("输入框不能为空.", false, 3);
            return;
        }


        if (checkIsForbiddenKeyWord(regLoginName) || checkIsForbiddenKeyWord(regLoginPwd) || checkIsForbiddenKeyWord(regNickName))
        {
            maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
            return;
        }


        // The registration panel is hidden before the request starts, and the waiting dialog is
        // shown after it.
        Panel_login_register_01.SetActive(false);
        webLogic.startReg(regLoginName, regLoginPwd, regNickName);
        dialogControl.showDialogReging();
    }


    //点击【确认】
    public  void  btn_Name_your__nickName( string new_nickName)
    {
           //修改昵称 playerLoginName    playerLoginPwd   new_nickName
        webLogic.startModifyName( GamePlayerInfo.myBasicInfo.playerLoginName, GamePlayerInfo.myBasicInfo.playerLoginPwd, new_nickName);
    }



    //检测更改昵称输入框中的输入词是否在目标列别里
    public bool checkIsForbiddenKeyWord(string testKeyWord)
    {
        //屏蔽符号   用在注册的地方
        if (testKeyWord.Contains("|") || testKeyWord.Contains(",") || testKeyWord.Contains(".") || testKeyWord.Contains("@") || testKeyWord.Contains("/") || 
            testKeyWord.Contains("?") || testKeyWord.Contains("&") || testKeyWord.Contains("*") || testKeyWord.Contains("+") || testKeyWord.Contains("-") || 
            testKeyWord.Contains("="))
        {
            // Any one of the listed punctuation characters makes the text forbidden, for example
            // "abc.d".
            return true;
        }

        // Otherwise a substring match against the word list decides.
        if (isHaveForbidenWord(testKeyWord.Trim()))
        {
            return true;
        }

        return false;
    }

    //返回 登录界面
    public void clickLoginRegBack()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        panel_reg.SetActive(false);

        loginBox.SetActive(true);
        panel_loginLeft.SetActive(true);
    }

    //点击快速注册
    public void clickLoginQuickReg()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }
        // Shows the waiting dialog first, then starts quick registration.
        dialogControl.showDialogReging();
        webLogic.startQuickReg();
    }

    //点击登录游戏
    public void clickLoginGame()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }
        //禁止登陆测试版本
        if (WebLogic.isForbidenLogin)      
        {
            // isForbidenLogin is a static flag on WebLogic; the message stays for 2 seconds.
            maskUIControl.showMask("该客户端为测试版本，禁止登陆", false, 2);
            return;
        }

        //禁止登陆新版本，且需要强制更新资源的客户端
        if (CS2WebServer.DataStruct.ServerConfigData._Instance.version != 3.3f && CS2WebServer.DataStruct.ServerConfigData._Instance.isNeedForceUpdateClient)
        {
            // Blocks only when both conditions hold: the server version is not 3.3 and a forced
            // update is flagged. Version 3.4 with the flag off still logs in.
            maskUIControl.showMask("客户端发现新版本，请更新。", false, 2);
            return;
        }

        // An animated mask with the default 8-second limit; it also locks the other buttons until
        // it is dismissed or times out.
        maskUIControl.showMask("登录中，请等待", true);

        webLogic.startLogin(input_loginName.value.Trim(), input_loginPwd.value.Trim());
    }

    //更多游戏
    public void clickMoreGame()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }
        Application.OpenURL("http://g.10086.cn");
    }

    //排行榜
    public void clickBillboard()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        // The billboard request uses the login name saved in PlayerPrefs, not the current field
        // text.
        webLogic.billboardUIControl.panel_billboard.SetActive(true);
        webLogic.billboardUIControl.panel_mainMenu.SetActive(false);
        webLogic.startGetBillboard(PlayerPrefs.GetString("playerLoginName", string.Empty));
    }

    //点击关于游戏
    public void clickAboutGame()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        dialogControl.showDialogAbout();

    }

    //帮助游戏
    public void clickHelpGame()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        helpUIControl.showHelp();
    }

    //退出游戏
    public void clickExitGame()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        dialogControl.showDialogExit();
    }


    //登录界面——修改密码
    public void clickModifyPwd()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        panel_modifyPwd.SetActive(true);

        loginBox.SetActive(false);
        panel_loginLeft.SetActive(false);
    }

    //更换密码界面的确认按钮
    public void clickModifyPwdConfirm()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }

        // The new password must equal its repeat, and the name, old password and new password must
        // be non-empty. The repeat needs no empty check, since it must equal the new one.
        if(input_modifyPwdLoginNewPwd.value.Trim().Equals(input_modifyPwdLogin2NdNewPwd.value.Trim())
         && !input_modifyPwdLoginName.value.Trim().Equals(string.Empty)
         && !input_modifyPwdLoginPwd.value.Trim().Equals(string.Empty)
         && !input_modifyPwdLoginNewPwd.value.Trim().Equals(string.Empty))
        {
            webLogic.startModifyPwd(input_modifyPwdLoginName.value.Trim(), input_modifyPwdLoginPwd.value.Trim(), 
                input_modifyPwdLoginNewPwd.value.Trim());
        }
        else
        {
            maskUIControl.showMask("您的输入有误，请重新输入",false, 3);

        }
    }

    //修改密码界面的返回按钮==》
    public void clickModifyPwdBack()
    {
        if(MaskUIControl.isShowMaskNow)
        {
            return;
        }
        panel_modifyPwd.SetActive(false);

        loginBox.SetActive(true);
        panel_loginLeft.SetActive(true);
    }


    //----------------------------------------------------
    //登录成功后从登录界面进入选择任务界面
    public void loginSuccess()
    {
        // Loads the scene new_UI_01; the objects marked in Start are kept.
        print("loginSuccess");
        //切换场景
        Application.LoadLevel("new_UI_01");

    }

    //用#取代屏蔽词汇
    public static string forbidenWordTest(string msg)
    {
        // Each listed word found is replaced by a single '#' whatever its length: key "bc" turns
        // "abcd" into "a#d".
        for(int i = 0; i < forbidenKeys.Length; i++)
        {
            if (msg.Contains(forbidenKeys[i].Trim()))
            {
                msg = msg.Replace(forbidenKeys[i].Trim(), "#");
            }
        }
        
        return msg;
    }


    //是否包含屏蔽词汇
    public static bool isHaveForbidenWord(string msg)
    {

        // Returns true at the first listed word found as a substring.
        for (int i = 0; i < forbidenKeys.Length; i++)
        {
            if (msg.Contains(forbidenKeys[i].Trim()))
            {
                return true;
            }
        }

        return false; 
    


    }
}
