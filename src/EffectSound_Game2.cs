/*
 * Plays effect clips by index through the static instance set in Awake, unless the effectoff
 * preference is nonzero.
 */
using UnityEngine;

public class EffectSound_Game2 : MonoBehaviour {
	
	 public static EffectSound_Game2 instance;
	public AudioClip[] AudioSound_;
	void Awake()
	{
		instance=this;
	}
    public void  AudioPlay( int AN )
       {
		if(PlayerPrefs.GetInt("effectoff")==0)
			this.GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
       }
}
