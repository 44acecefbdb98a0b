/*
 * Pages through helpImgs on the help panel, wrapping at both ends. It swaps between the help panel
 * and the two login boxes when help opens or closes.
 */
using UnityEngine;

public class HelpUIControl : MonoBehaviour
{
    public GameObject    panel_Help;  //帮助面板
    public Texture2D[]   helpImgs;     //帮助画面
    public int           helpStep;     //帮助画面显示，0-3
    public UITexture     helpImgNow;   //当前显示的帮助图片
    
    //--------------------------------------------------------
    public GameObject    loginBox ;    //设置/登录_box_01
    public GameObject    panel_loginLeft ;   //设置/登录_box_02
    public Panel_help    Panel_help_script;
    //--------------------------------------------------------

    private void Start()
    {
    }

    private void Update()
    {
    }

    //向前一次
    public void clickHelpPre()
    {
        // Wraps backward: with 4 images, step 0 becomes 3. helpImgs needs at least one texture, or
        // the index is out of range.
        helpStep--;
        if(helpStep < 0)
        {
            helpStep = helpImgs.Length - 1;
        }

        helpImgNow.mainTexture = helpImgs[helpStep];
    }

    //向后一次
    public void clickHelpNext()
    {
        helpStep++;
        // Wraps forward: with 4 images, step 3 becomes 0.
        if(helpStep >= helpImgs.Length)
        {
            helpStep = 0;
        }

        helpImgNow.mainTexture = helpImgs[helpStep];
    }

    //返回
    public void clickHelpBackMenu()
    {
        panel_Help.SetActive(false);

        loginBox.SetActive(true);
        panel_loginLeft.SetActive(true);
    }

    //显示帮助画面
    public void showHelp()
    {
        // Both login boxes stay hidden while help is shown; clickHelpBackMenu restores them.
        panel_Help.SetActive(true);

        loginBox.SetActive(false);
        panel_loginLeft.SetActive(false);
        //开始的时候，要还原，   最左边
        Panel_help_script.contrl_show_on_enter();
    }
}
