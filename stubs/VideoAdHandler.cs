// Stand-in for the video ad network: every ad is watched to the end.
using System;
using UnityEngine;

public class VideoAdHandler : MonoBehaviour {

	public static VideoAdHandler instance;

	void Awake()
	{
		instance = this;
	}

	public void ShowAdvertisement(Action callback)
	{
		Debug.Log("Video ad watched");
		callback();
	}
}
