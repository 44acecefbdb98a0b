/*
 * Drives one shared message panel. Each show method writes a message into lab_content and
 * activates panel_Dialog, and many also set the static dialogST code. The confirm and back buttons
 * read dialogST to pick a follow-up: retrying a data download through WebLogic, returning to the
 * login box, submitting a new nickname, opening the update address or quitting. They then usually
 * hide the panel and reset dialogST to DIALOG_ST_NONE. Because dialogST is static and only some
 * show methods set it, a button's result depends on the last code stored by any caller.
 */
using UnityEngine;

public class DialogControl : MonoBehaviour
{
    //状态
    public const byte DIALOG_ST_NONE            = 0;    //没有对话
    /// <summary>
    /// Codes fall in bands: 1 to 19 are failures, 60 to 66 successes, 80 to 94 prompts and 110 a
    /// newer client. Only codes named in the two click handlers change what a button does; the rest
    /// just close the dialog.
    /// </summary>
    public const byte DIALOG_ST_ERR_BASEIP      = 1;    //加载BaseIPUrl失败
    public const byte DIALOG_ST_ERR_SCONFIG     = 2;    //加载服务器配置失败
    public const byte DIALOG_ST_ERR_NOTICE      = 3;    //加载刷新公告失败
    public const byte DIALOG_ST_ERR_MONSTER     = 4;    //加载刷新怪物信息失败
    public const byte DIALOG_ST_ERR_ITEM        = 5;    //刷新道具信息失败
    public const byte DIALOG_ST_ERR_VIP         = 6;    //刷新VIP公告失败
    public const byte DIALOG_ST_ERR_WEAPON      = 7;    //刷新武器配置失败
    public const byte DIALOG_ST_ERR_AIGLOBEDATA = 8;    //刷新AI全局设置失败
    public const byte DIALOG_ST_ERR_AIDATA      = 9;    //刷新AI配置失败
    public const byte DIALOG_ST_ERR_LOGIN       = 10;    //登录失败
    public const byte DIALOG_ST_ERR_REG         = 11;    //注册失败
    public const byte DIALOG_ST_ERR_QUICK_REG   = 12;    //快速注册失败
    public const byte DIALOG_ST_ERR_MODIFY_NAME = 13;    //修改昵称失败
    public const byte DIALOG_ST_ERR_MODIFY_PWD  = 14;   //修改密码失败
    public const byte DIALOG_ST_ERR_GET_OTHER_INFO      = 15;   //获取别的玩家信息
    public const byte DIALOG_ST_ERR_GET_SELF_ITEM_INFO  = 16;   //刷新自己的道具信息
    public const byte DIALOG_ST_ERR_BUY_ITEM_YXB        = 17;   //使用游戏币购买道具
    public const byte DIALOG_ST_ERR_BUY_ITEM_KOB        = 18;   //使用KO币购买道具
    public const byte DIALOG_ST_ERR_KOB_EXCHANGE_YXB    = 19;    //KO币兑换游戏币

    public const byte DIALOG_ST_OK_REG              = 60;    //注册成功
    public const byte DIALOG_ST_OK_QUICKREG         = 61;    //快速注册成功
    public const byte DIALOG_ST_OK_MODIFY_NAME      = 62;    //修改昵称成功
    public const byte DIALOG_ST_OK_MODIFY_PWD       = 63;    //修改密码成功
    public const byte DIALOG_ST_OK_BUY_ITEM_YXB     = 64;    //使用游戏币购买道具成功
    public const byte DIALOG_ST_OK_BUY_ITEM_KOB     = 65;    //使用KO币购买道具成功
    public const byte DIALOG_ST_OK_KOB_EXCHANGE_YXB = 66;    //KO币兑换游戏币成功

    public const byte DIALOG_ST_SHOP_RECHARGE       = 80;   //充值

    public const byte DIALOG_ST_EXIT                = 90;   //退出游戏
    public const byte DIALOG_ST_ABOUT               = 91;   //普通提示窗口
    public const byte DIALOG_ST_QUICK_REG           = 92;   //快速注册成功后弹的窗口
    public const byte DIALOG_ST_MODIFY_NAME         = 93;   //修改昵称
    public const byte DIALOG_ST_SHOP_BUY            = 94;   //购买道具确认

    public const byte DIALOG_VERSION_OLD            = 110;  //有新版本

    public static bool isDialogShowNow = false;      //弹窗是否在显示
    public static byte dialogST = DIALOG_ST_NONE;       //当前弹窗所显示的状态

    /// <summary>
    /// The GameObject shown and hidden here, distinct from panel_dialog, the Panel_dialog script
    /// that shows and hides the nickname form.
    /// </summary>
    public GameObject    panel_Dialog;      //对话框
    public GameObject    dialogBG;          //黑色半透明背景
    public UISprite      barBG;

    public UILabel       lab_content;       //提示描述lable
    public GameObject    btn_sure;          //确定按钮
    public GameObject    btn_back;          //返回按钮
    public WebLogic      webLogic;          //web通讯交互
    
    public UIInput       input_modifyName;  //昵称修改输入框
    public LoginUIControl loginUIControl;

    //--------------------------------------------------------
    public Panel_dialog          panel_dialog; 
    public GameObject            Panel_login_01; 
    public GameObject            Panel_login_register_01;
    public GameObject            Panel_chooseMap;
    public GameObject            Panel_login_change_Code___obj;
    public UIInput               input_change_nickName;
    public MaskUIControl         maskUIControl;
    public LoginUIControl        Login_UIControl;
    //--------------------------------------------------------

    private void Start()
    {
        // The dialog and its nickname input start hidden; the show methods reveal them.
        panel_Dialog.SetActive(false);
        input_modifyName.gameObject.SetActive(false);      //开始的时候，修改昵称的输入框不显示
    }

    private void Update()
    {
    }

    //显示读取BaseIP的url错误的对话框
    public void showReadBaseIPErrDialog()
    {
        // dialogST is left as it is, so the buttons act on whatever code was stored before.
        lab_content.text = "加载数据失败";
        
        panel_Dialog.SetActive(true);
    }


    public void showReadServerConfigErrDialog()
    {
        lab_content.text = "加载数据失败";

        panel_Dialog.SetActive(true);
    }


    public void showLoginErrDialog()
    {
        panel_Dialog.SetActive(true);
        lab_content.text = "登录失败，请检查用户名和密码。";
    }


    //快速注册
    //显示快速注册成功的对话框
    public void showQuickRegOKDialog(string playerLoginName, string playerLoginPwd, string playerName)
    {
        // Three lines separated by CRLF: login name, password and nickname.
        lab_content.text = "登录名: " + playerLoginName + "\r\n"  + 
            "密码: " + playerLoginPwd + "\r\n" +
            "昵称: " + playerName + "\r\n";

        panel_Dialog.SetActive(true);
    }


    //显示快速注册成功的对话框
    public void showQuickRegOKDialog_02___no_Name(string playerLoginName, string playerLoginPwd, string playerName)
    {
        lab_content.text = "登录名: " + playerLoginName + "\r\n" +
            "密码: " + playerLoginPwd + "\r\n";

        panel_Dialog.SetActive(true);

        // Fetches Panel_dialog from the dialog object itself to open the nickname form with an
        // empty input.
        panel_Dialog.GetComponent<Panel_dialog>().show___total_change_nickName();
    }


    //显示快速注册失败的对话框
    public void showQuickRegErrDialog()
    {
        lab_content.text = "注册失败，请重新尝试";

        panel_Dialog.SetActive(true);
    }


    //显示修改密码失败的对话框
    public void showModifyPwdErrDialog()
    {
        print("showModifyPwdErrDialog");

        panel_Dialog.SetActive(true);
        // Code 14 has no case in either click handler, so both buttons just close this dialog.
        dialogST = DIALOG_ST_ERR_MODIFY_PWD;        //修改密码失败
        lab_content.text = "修改密码失败";
    }


    //显示修改昵称成功的对话框
    public void showModifyNameOKDialog(string playerName)
    {
        

        panel_Dialog.SetActive(true);
    }


    //显示修改密码成功的对话框
    public void showModifyPwdOKDialog()
    {
        lab_content.text = "密码修改成功！";

         panel_Dialog.SetActive(true);
    }


    //显示KO币兑换结果
    public void showKOBExchangeYXBResult(bool isSuccess)
    {
        // The text depends only on isSuccess; dialogST is not changed.
        if (isSuccess)
        {
            lab_content.text = "兑换成功";
        }
        else
        {
            lab_content.text = "兑换失败，请重新尝试";
        }

        panel_Dialog.SetActive(true);
    }
    //=========================================================================================
    //弹出退出游戏的弹框
    public void showDialogExit()
    {
        // With code 90, confirm quits the application, while back only closes the dialog.
        dialogST = DIALOG_ST_EXIT;

        lab_content.text = "是否退出游戏?";

        panel_Dialog.SetActive(true);
    }

    //弹出 注册中，请等待...
    public void showDialogReging()
    {
        // Code 92 has no case in the click handlers, so either button simply closes the waiting
        // message.
        dialogST = DIALOG_ST_QUICK_REG;

        lab_content.text = "注册中，请等待...";

        panel_Dialog.SetActive(true);
    }


    //弹出昵称修改中，请等待...
    public void showDialogModifyNameing()
    {
        // Code 93 also has no case in the handlers, so both buttons close the dialog; only back
        // also hides the nickname input shown below.
        dialogST = DIALOG_ST_MODIFY_NAME;       //状态转移为昵称修改中，请等待

        lab_content.text = "昵称修改中，请等待...";

        panel_Dialog.SetActive(true);

        input_modifyName.gameObject.SetActive(true);        //昵称修改输入框显示
    }


    //显示昵称修改成功与否
    public void showDialogModifyResult(bool isSuccess)
    {
        dialogST = DIALOG_ST_MODIFY_NAME;

        if (isSuccess)
        {
            lab_content.text = "昵称修改成功，点击返回继续";
        }
        else
        {
            lab_content.text = "昵称修改失败，点击返回继续";
        }

        panel_Dialog.SetActive(true);
    }


    //显示快速注册成功
    public void showDialogQuickRegResult(string playerLoginName, string playerLoginPwd, string playerName)
    {
        dialogST = DIALOG_ST_QUICK_REG;

        lab_content.text = "登录名: " + playerLoginName + "\r\n"  + 
            "密码: " + playerLoginPwd + "\r\n" +
            "昵称: " + playerName + "\r\n";

        panel_Dialog.SetActive(true);
    }

    //显示关于
    public void showDialogAbout()
    {
        dialogST = DIALOG_ST_ABOUT;

         lab_content.text = "";  

        panel_Dialog.SetActive(true);
    }


    //显示购买道具的对话框
    public void showShopBuyItem(int itemID, int price, string priceName, string expTime)
    {
        dialogST = DIALOG_ST_SHOP_BUY;

        // The item name is looked up by itemID in Pool_ItemData.itemDataDict; with code 94,
        // confirm does nothing beyond closing.
        lab_content.text =
            "确认购买道具：\r\n" + CS2WebServer.DataStruct.Pool_ItemData.itemDataDict[itemID].itemName 
            + "\r\n价格：\r\n" + price + " " + priceName + "\r\n使用期限：\r\n" + expTime;

        panel_Dialog.SetActive(true);
    }

    //显示购买KO币的对话框
    public void showShopBuyKOB(int kob, int price)
    {
        dialogST = DIALOG_ST_SHOP_RECHARGE;

        // Example: kob 100 and price 10 produce a confirmation for 100 KO coins at 10 yuan.
        lab_content.text = "确认购买道具：\r\n" + "KO币" + kob
            + "个" + "\r\n" + "价格：\r\n" + price + "元";

        panel_Dialog.SetActive(true);
    }

    //显示购买道具的结果
    public void showBuyItemResultDialog(int itemID)
    {
        // Uses the same itemID lookup as showShopBuyItem; dialogST is not changed.
        lab_content.text =
            "购买" + "\r\n" + CS2WebServer.DataStruct.Pool_ItemData.itemDataDict[itemID].itemName + "\r\n成功";

        panel_Dialog.SetActive(true);
    }

    //显示购买道具的结果
    public void showBuyItemResultDialogFailed()
    {
        lab_content.text =
            "购买"+ "失败";

        panel_Dialog.SetActive(true);
    }


    //显示有新版本、须强制更新的对话框
    public void showNewVersionNeedForceUpdate()
    {
        // Confirm opens the update address only when dialogST is DIALOG_VERSION_OLD, and this
        // method does not set that code.
        lab_content.text =
            "客户端发现新版本，请更新。";

        panel_Dialog.SetActive(true);
    }

    //=================================================================
    //--已有3个, 无匹配角色 --生成角色--点击空白【确认】--   
    public void handle_after_suc___Name_nickname()
    {
        // Reactivates the login panel and all its children, then hides the dialog and its nickname
        // form; dialogST keeps its value.
        Panel_login_01.SetActiveRecursively(true);
        panel_Dialog.SetActive(false);

        panel_dialog.hide___total_change_nickName();
    }
    //=================================================================


    //点击弹窗上面的任意键都执行同样的操作，并非是点击确定执行一些操作
    //点击输入昵称里面的确定按钮
    public void clickDialogConfirm()
    {
        switch(dialogST)
        {
            //------------------------------------------------------------
            case DIALOG_ST_SHOP_BUY:
                // Buy confirmation: nothing extra happens, and the common close at the end runs.
                break;

            //------------------------------------------------------------
            case DIALOG_ST_ERR_BASEIP:
                // The base address failed to load, so confirm retries its download.
                webLogic.resetDownloadBaseIP();
                break;

            //-------------------

            case DIALOG_ST_OK_QUICKREG:
                //如果该内容是目标词汇，弹出提示框，且点击确认键时什么也不做
                string new_nickName = input_change_nickName.value.Trim();
                // Nickname entry after quick registration. Empty input or forbidden text shows a
                // 3-second mask and returns, and a visible mask blocks submission. Each early
                // return skips the closing step at the end, so the dialog stays open.
                if (new_nickName.Equals(string.Empty))
                {
                     maskUIControl.showMask("输入框不能为空.",false, 3);
                     return;
                }
                if (Login_UIControl.checkIsForbiddenKeyWord(new_nickName))
                {
                    maskUIControl.showMask("文字包含敏感字符，请检查", false, 3);
                    return;
                }

                if(MaskUIControl.isShowMaskNow)
                {
                    return;
                }
                // Sends the rename request through LoginUIControl with the trimmed nickname.
                Login_UIControl.btn_Name_your__nickName( new_nickName);
                break;

                //--------------------------------------------
            case DIALOG_ST_ERR_REG:     //注册失败: 注册界面已隐藏, 回到登录界面
            case DIALOG_ST_OK_REG:      //注册成功
                // Either registration result returns to the login box and hides the registration
                // panel.
                loginUIControl.loginBox.SetActive(true);     
                loginUIControl.panel_loginLeft.SetActive(true);   

                loginUIControl.panel_reg.SetActive(false);        
                break;

            //-------------------------------------------
            case DIALOG_ST_ERR_SCONFIG:
            case DIALOG_ST_ERR_NOTICE:
            case DIALOG_ST_ERR_MONSTER:
            case DIALOG_ST_ERR_ITEM:
            case DIALOG_ST_ERR_VIP:
            case DIALOG_ST_ERR_WEAPON:
            case DIALOG_ST_ERR_AIGLOBEDATA:
            case DIALOG_ST_ERR_AIDATA:
                // Any server configuration or data list failure triggers a fresh read of the game
                // server configuration.
                webLogic.resetReadGameServerConfig();
                break;

            //-------------------

            case DIALOG_ST_SHOP_RECHARGE:
                break;

            //-------------------

            case DIALOG_VERSION_OLD:
                // cdnServersURL holds '|'-separated addresses and the first one is opened; for
                // example "a|b" opens "a".
                Application.OpenURL(CS2WebServer.DataStruct.ServerConfigData._Instance.cdnServersURL.Split(new char[]{'|'})[0]);
                break;            

            //-------------------

            case DIALOG_ST_EXIT:
                Application.Quit();
                break;

            //-------------------

        }
        
        // Every other code closes the dialog and resets to DIALOG_ST_NONE; after quick
        // registration the dialog stays open until the rename flow or back closes it.
        if(dialogST != DIALOG_ST_OK_QUICKREG)
        {
            panel_Dialog.SetActive(false);
            dialogST = DIALOG_ST_NONE;
            
        }

    }


    //当收到错误弹窗的时候，不管是什么样的弹窗，点击返回都要还原状态
    public void clickDialogBack()
    {
        // Back runs the same retries and login-box return as confirm. Unlike confirm, it always
        // closes the dialog afterwards, apart from the early return below.
        switch(dialogST)
        {
            //------------------------------------------------------------
            case DIALOG_ST_ERR_BASEIP:
                webLogic.resetDownloadBaseIP();
                break;

            case DIALOG_ST_OK_QUICKREG:
                //加if判断是为了；只有在遮罩被屏蔽了的情况下才可以执行if分支里面的操作

                if(MaskUIControl.isShowMaskNow)
                {
                    // While a mask is shown, back returns here without resetting dialogST, so the
                    // nickname form stays.
                    return;
                }
                // Returns to the login panel, hides the nickname form and clears the login name
                // and password fields.
                Panel_login_01.SetActiveRecursively(true);
                panel_dialog.btn_return();
                break;

                //--------------------------------------------
            case DIALOG_ST_ERR_REG:     //注册失败: 注册界面已隐藏, 回到登录界面
            case DIALOG_ST_OK_REG:      //注册成功
                loginUIControl.loginBox.SetActive(true);     
                loginUIControl.panel_loginLeft.SetActive(true);   

                loginUIControl.panel_reg.SetActive(false);        
                break;

            //-------------------
                //以下都是出现错误的提醒     所谓出现错误提醒就是重新加载数据
            case DIALOG_ST_ERR_SCONFIG:
            case DIALOG_ST_ERR_NOTICE:
            case DIALOG_ST_ERR_MONSTER:
            case DIALOG_ST_ERR_ITEM:
            case DIALOG_ST_ERR_VIP:
            case DIALOG_ST_ERR_WEAPON:
            case DIALOG_ST_ERR_AIGLOBEDATA:
            case DIALOG_ST_ERR_AIDATA:
                webLogic.resetReadGameServerConfig();
                break;

            //-------------------
        }
        
        // Reached for every code, including DIALOG_ST_OK_QUICKREG: resets the code, hides the
        // nickname input and closes the panel.
        dialogST = DIALOG_ST_NONE;

        input_modifyName.gameObject.SetActive(false);      //修改昵称的输入框不显示

        panel_Dialog.SetActive(false);
    }
}
