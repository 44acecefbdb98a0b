/*
 * Keeps itself and a backdrop object alive across scene loads and publishes itself as instance in
 * Start, so instance is null before then. It toggles the backdrop and every net_things entry, and
 * plays UI clips at the NGUI camera position only when sound_Effect is 1.
 */
using UnityEngine;

public class total_all__Login : MonoBehaviour {
	public static total_all__Login instance;
	public GameObject total_big_Back_obj;
	public Transform Camera_NGUI__Posi;
	
	public GameObject[] net_things;
	
	// Use this for initialization
	void Start () {
		instance = this;
		DontDestroyOnLoad(gameObject);
		DontDestroyOnLoad(total_big_Back_obj);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void show_big_Back(){
		total_big_Back_obj.SetActive(true);
	}
	
	public void hide_big_Back(){
		total_big_Back_obj.SetActive(false);
	}
	
	
	public void play_sound_For__NGUI(AudioClip _audio_clip){
		if(totalALL_net.sound_Effect == 1){
			AudioSource.PlayClipAtPoint(_audio_clip, Camera_NGUI__Posi.position);
		}
	}


	public void show_Net_things(){
		for (int i = 0; i < net_things.Length; i++) {
			net_things[i].SetActive(true);
		}

	}
	
	public void hide_Net_things(){
		for (int i = 0; i < net_things.Length; i++) {
			net_things[i].SetActive(false);
		}
	}
	
	
	
	
}
