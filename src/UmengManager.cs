using UnityEngine;

public class UmengManager : MonoBehaviour {

	void Start () {
        // Kept alive across scene loads so pause, resume and quit keep being reported.
        DontDestroyOnLoad(this.transform.gameObject);

		// call the Analytics.onResume() & Analytics.onPause to analyze online parameters.
		Umeng.Analytics.onResume(Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
	}
	
    //该方法在安卓手机上点击home或运行其他应用时会被调用，
    //该方法在ios版本上不会被调用。
	void OnApplicationPause(bool pauseStatus)
    {
		if (pauseStatus) {
			//切换到后台
			Umeng.Analytics.onPause();
		} else {
			//从后台切换到app
			Umeng.Analytics.onResume(Umeng.Analytics.AppKey, Umeng.Analytics.ChannelId);
		}
    }

	void OnApplicationQuit()
	{
		Umeng.Analytics.onKillProcess();
	}

}
