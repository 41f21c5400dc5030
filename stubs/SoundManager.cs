// Stand-in for the sound device: sounds go to the log.
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	void Awake()
	{
		instance = this;
	}

	public void PlayBoughtSound()
	{
		Debug.Log("Sound: bought");
	}
}
