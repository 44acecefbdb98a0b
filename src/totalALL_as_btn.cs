/*
 * Holds shared audio clips and an explosion prefab for other scripts, which reach it through a
 * static instance. Each sound method plays its clip once at the NGUI camera position, but only
 * when the clip is assigned and totalALL_net.sound_Effect equals 1. Any other value of that
 * setting keeps the methods silent.
 */
using UnityEngine;


public class totalALL_as_btn : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, not Awake, so it stays unset until this component's Start runs. If
	/// several copies exist, the last one started wins.
	/// </summary>
	public static totalALL_as_btn  instance;
	public   GameObject  Camera_NGUI;

	public  AudioClip   audio_for_missile;
	public  AudioClip   audio_for_invincible;
	public  AudioClip   audio_for_spider;
	public  AudioClip   audio_for_danqi;
	public  AudioClip   audio__hit_daoju_Box;
	public  GameObject  Missile_explode_Effect__prefab;

	//------------------------------------------
	void Start () {
	
		instance = this;
	}
	
	//------------------------------------------
	void Update () {
	
	}

	//-----------------------------------------------------------------
	public   void  audio_for_daoju_missile()
	{
		// An unassigned clip returns here before the sound setting or Camera_NGUI is read.
		if( audio_for_missile == null)   return;

		if( totalALL_net.sound_Effect == 1)
		{
			// PlayClipAtPoint creates a temporary audio source at that position, which is removed
			// after the clip ends. Overlapping calls therefore play on top of each other.
			AudioSource.PlayClipAtPoint( audio_for_missile, Camera_NGUI.transform.position );
		}
	}
	//-----------------------------------------------------------------
	public   void  audio_for_daoju_invincible()
	{
		if( audio_for_invincible == null)   return;
		
		if( totalALL_net.sound_Effect == 1)
		{
			AudioSource.PlayClipAtPoint( audio_for_invincible, Camera_NGUI.transform.position );
		}
		
	}
	//-----------------------------------------------------------------
	public   void  audio_for_daoju_spider()
	{
		if( audio_for_spider == null)   return;
		
		if( totalALL_net.sound_Effect == 1)
		{
			AudioSource.PlayClipAtPoint( audio_for_spider, Camera_NGUI.transform.position );
		}
	}
	//-----------------------------------------------------------------
	public   void  audio_for_daoju_danqi()
	{
		if( audio_for_danqi == null)   return;
		
		if( totalALL_net.sound_Effect == 1)
		{
			AudioSource.PlayClipAtPoint( audio_for_danqi, Camera_NGUI.transform.position );
		}
	}
	//-----------------------------------------------------------------
	public   void  audio_for_hit_daoju_Box()
	{
		if(  audio__hit_daoju_Box == null)   return;
		
		if( totalALL_net.sound_Effect == 1)
		{
			AudioSource.PlayClipAtPoint(  audio__hit_daoju_Box, Camera_NGUI.transform.position );
		}
	}
	//-----------------------------------------------------------------
	public  void   show__Missile_explode_Effect( Vector3 _position )
	{
		// Spawns a new copy of the effect with no rotation at the given world position. The clone
		// is not kept or destroyed here.
		Instantiate( Missile_explode_Effect__prefab, _position, Quaternion.identity );
	}
	//-----------------------------------------------------------------
	

}
