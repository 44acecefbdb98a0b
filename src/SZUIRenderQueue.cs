/***
 * When this script attached to GO ,the renderQueue will be set to designatestatic value  ------》》》》》完成对UI下面的窗口分层级
 * ****/






using UnityEngine;


[ExecuteInEditMode()]
public class SZUIRenderQueue:MonoBehaviour
{
    public bool runOnlyOnce = false;
   
     public int renderQueue = 3000;

    private void Start()
    {
        // sharedMaterial, so every renderer using this material gets the queue; ExecuteInEditMode
        // applies it in the editor too.
        renderer.sharedMaterial.renderQueue = renderQueue;
    }

    private void Update()
    {
    }
}
