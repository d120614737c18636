// Stand-in for the Android Native plugin's SA_Singleton<T> and AndroidAdMobController: the ad
// service is not rebuilt; asking for an ad only logs it. No ad, no network.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T found;

	/// <summary>The scene's T, or a new object carrying one.</summary>
	public static T instance
	{
		get
		{
			if (found == null)
				found = FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
			return found;
		}
	}
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public void LoadInterstitialAd()
	{
		Debug.Log("AndroidAdMobController: LoadInterstitialAd asked (no ad in the stand-in)");
	}

	public void ShowInterstitialAd()
	{
		Debug.Log("AndroidAdMobController: ShowInterstitialAd asked (no ad in the stand-in)");
	}
}
