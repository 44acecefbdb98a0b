/*
 * Shows a timed overlay message, optionally animated with trailing dots, and hides it
 * automatically after stayTime seconds. The static isShowMaskNow is the flag other UI classes
 * check to ignore clicks while the overlay is visible.
 */
using UnityEngine;

public class MaskUIControl : MonoBehaviour
{
    public GameObject    panel_mask;    //遮罩
    public UILabel       lab_maskContent;       //遮罩提示描述lable
    private static bool isDoAnimation = false;   //是否开启动画
    private float lastCheckTime = 0;         //上一次检测时间

    public static bool isShowMaskNow = false;   //是否显示遮罩
    private float startShowMaskTime = 0;     //开始显示遮罩的时间
    private float stayTime = 8;              //遮罩显示的时间，默认8秒

    private static string maskNoticeContent  = string.Empty;        //没有显示的时候要置空

    private int aniStep = 0;           //动画执行的步骤

    private void Start()
    {
    }

    private void Update()
    {
        //如果遮罩正在显示，且开启了动画，且当前时间和上一次的时间差值大于0.8秒，则执行一次动画逻辑
        if(isDoAnimation && Time.time - lastCheckTime >= 0.8f)
        {
            // Every 0.8 seconds the label cycles through the text with 0, 1, 2 and 3 dots, then
            // repeats from step 0.
            if(aniStep > 3)
            {
                aniStep = 0;
            }
            
            lastCheckTime = Time.time;
            if(aniStep == 0)
            {
                lab_maskContent.text = maskNoticeContent;
            }
            if(aniStep == 1)
            {
                lab_maskContent.text = maskNoticeContent + " .";
            }
            if(aniStep == 2)
            {
                lab_maskContent.text = maskNoticeContent + " . .";
            }
            if(aniStep == 3)
            {
                lab_maskContent.text = maskNoticeContent + " . . .";
            }

            aniStep++;
        }
        //是指如果显示超过stayTime秒，则关闭遮照
        if(Time.time - startShowMaskTime >= stayTime && isShowMaskNow)
        {
            // Auto-hide: a mask shown at 10 s with stayTime 3 closes on the first frame at or
            // after 13 s, and stayTime returns to 8.
            dismissMask();
            stayTime = 8;
        }
        
    }

    //显示遮罩--当有返回遮罩时间的时候使用
    //带文案，带是否显示动画
    public void showMask(string noticeContent, bool isAnimation, float stayTime)
    {
        // The parameter shadows the field, so "this." is needed to keep the timeout.
        this.stayTime = stayTime;

        maskNoticeContent = noticeContent;
        isDoAnimation = isAnimation;
        
        lab_maskContent.text = maskNoticeContent;
        // Restarts the dot cycle from the plain text.
        aniStep = 0;
        
        isShowMaskNow = true;
        startShowMaskTime = Time.time;

        panel_mask.SetActive(true);
    }
    
    //显示遮罩
    //带文案，带是否显示动画
    //表示在没有输入的情况下显示stayTime秒
    public void showMask(string noticeContent, bool isAnimation)
    {
        maskNoticeContent = noticeContent;
        isDoAnimation = isAnimation;
        
        lab_maskContent.text = maskNoticeContent;
        aniStep = 0;
        
        isShowMaskNow = true;

        // This overload always uses 8 seconds.
        stayTime = 8;
        startShowMaskTime = Time.time;

        panel_mask.SetActive(true);
    }
    
    //关闭遮罩
    public void dismissMask()
    {
        // Clears the input lock and hides the panel.
        isShowMaskNow = false;

        panel_mask.SetActive(false);
    }
}
