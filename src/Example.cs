using UnityEngine;

public class Example : MonoBehaviour
{
    private void Start()
    {
        // your umeng app key and channel ID
        Umeng.Analytics.StartWithAppKeyAndChannelId("app key", "App Store");

        // logging is a very useful tool for debugging.
        Umeng.Analytics.SetLogEnabled(true);
    }

    void  OnGUI()
    {
    	// Both buttons send events under the same level name string, so the start and finish refer
    	// to one level.
    	if(GUI.Button(new Rect(150, 100, 500, 100), "StartLevel"))
	{
	    Umeng.GA.StartLevel("your level name");
        }

        if(GUI.Button(new Rect(150, 300, 500, 100), "FinishLevel"))
        {
	    Umeng.GA.FinishLevel("your level name");
        }
    }
}
