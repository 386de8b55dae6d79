/*
 * Plays general or attack effect clips by index through the static instance, skipping playback
 * whenever the effectoff preference is nonzero.
 */
using UnityEngine;

public class FxManager_GamePlay : MonoBehaviour {
	
	public static FxManager_GamePlay instance;
	public AudioClip[] AudioSound_;
	public AudioClip[] SFX_ATTACK;
	void Awake()
	{
		instance=this;
	}

	public void  AudioPlay( int AN )
	{
		// An unset effectoff key reads as 0, so effects play by default.
		if(PlayerPrefs.GetInt("effectoff")==0)
			this.GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
	}
	
	public void  AudioPlay_ATTACK( int AN )
	{
		if(PlayerPrefs.GetInt("effectoff")==0)
			this.GetComponent<AudioSource>().PlayOneShot(SFX_ATTACK[AN]);
	}
}
