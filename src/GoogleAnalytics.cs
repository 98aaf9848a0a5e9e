using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	// The Android activity that sends the generateGAScreenView and generateGAEvent hits.
	public static AndroidJavaObject GAActivity;

	void Awake()
	{
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		GAActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	}
}
