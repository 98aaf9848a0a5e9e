using UnityEngine;

public class SoundPoolInit : MonoBehaviour
{
	// The Android activity whose sound pool plays every tap: playSound(0) the tap, playSound(1) the bite.
	public static AndroidJavaObject activity;

	void Awake()
	{
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	}
}
