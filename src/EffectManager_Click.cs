/*
 * Plays click clip AN once through the object's AudioSource, unless the PlayerPrefs int effectoff
 * is nonzero.
 */
using UnityEngine;

public class EffectManager_Click : MonoBehaviour {

	public static EffectManager_Click instance;
	public AudioClip[] AudioSound_;
	void Awake()
	{
		instance=this;
	}
	public void  AudioPlay_Click( int AN )
	{
		if(PlayerPrefs.GetInt("effectoff")==0)
			this.GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
	}
}
