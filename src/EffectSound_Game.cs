using UnityEngine;

public class EffectSound_Game : MonoBehaviour {

	 public static EffectSound_Game instance;
	public AudioClip[] AudioSound_;
	void Awake()
	{
		instance=this;
	}
	// Use this for initialization
	void Start () {
 	}
	
	// Update is called once per frame
	void Update () {
	}
	public void  AudioPlay( int AN )
       {
		// A missing "effectoff" key reads as 0, so effects play until the player turns them off.
		if(PlayerPrefs.GetInt("effectoff")==0)
			this.GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
       }
}
