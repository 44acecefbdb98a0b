/*
 * Shows and hides the nickname form inside the dialog, clearing its input when shown. The return
 * button also empties the login screen's name and password fields through LoginUIControl.
 */
using UnityEngine;

public class Panel_dialog : MonoBehaviour
{
    public LoginUIControl     loginUIControl;
    public GameObject         total_change_nickName;
    public UIInput            Input_nickName;

    private void Start()
    {
    }

    private void Update()
    {
    }

    //显示修改昵称的表格
    public void show___total_change_nickName()
    {
        // Activates the form and every child, then empties the input.
        total_change_nickName.SetActiveRecursively(true);
        Input_nickName.value = string.Empty;
    }

    //隐藏修改昵称的表格
    public  void hide___total_change_nickName()
    {
        total_change_nickName.SetActiveRecursively(false);
    }

    //点击【返回】登录页面
    public  void btn_return()
    {
        hide___total_change_nickName();


        //将登录界面的用户名和密码输入框设置为空
        loginUIControl.setPlayerLoginNameAndLoginPwd___to_null();
 

    }

    //点击【确认】
    public  void btn_sure()
    {
        hide___total_change_nickName();
    }
}
