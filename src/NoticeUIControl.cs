/*
 * Hides the notice panel when noticeMoveComplete is called at the end of its movement.
 */
using UnityEngine;

public class NoticeUIControl : MonoBehaviour
{
    public GameObject    panel_notice;

    private void Start()
    {
    }

    private void Update()
    {
    }

    //公告移动结束后控制器
    public void noticeMoveComplete()
    {
        panel_notice.SetActive(false);
    }
}
