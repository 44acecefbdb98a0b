// Stand-in for the Unity scenes: each builder makes the scene's objects with the names and tags the scripts
// look up, adds the scripts and sets the fields Unity's Inspector would have set.
using UnityEngine;

public static partial class Scenes
{
	public static void Register () {
		Host.Builders["Splash"] = Splash;
		RegisterLogin ();
		RegisterMenu ();
		RegisterRace ();
	}

	// Each is written beside this file, with the builders of its scenes.
	static partial void RegisterLogin ();
	static partial void RegisterMenu ();
	static partial void RegisterRace ();

	/// <summary>A new object, under a parent if one is given.</summary>
	public static GameObject Obj (string name, GameObject parent = null, bool active = true) {
		GameObject g = new GameObject (name);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive (active);
		return g;
	}

	static void Splash () {
		GameObject umeng = Obj ("UmengManager");
		umeng.AddComponent<UmengManager> ();
		umeng.AddComponent<Example> ();
		Obj ("SplashUIControl").AddComponent<SplashUIControl> ();
		GameObject root = Obj ("Splash");
		GameObject touch = Obj ("touchScreen_continue", root);
		touch.AddComponent<UISprite> ().spriteName = "touch_to_continue";
		GameObject loading = Obj ("loading", root, false);
		loading.AddComponent<UILabel> ().text = "loading";
		Splash splash = root.AddComponent<Splash> ();
		splash.touchScreen_continue = touch;
		splash.loading = loading;
		root.AddComponent<get_base_time_for_Splash> ().touchScreen_continue = touch;
		root.AddComponent<Panel_Splash_pics> ().Panel_Splash_pics_transform = root.transform;
	}
}
