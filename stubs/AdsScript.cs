// Stand-in for the ad service, which can't be had here: it shows no ad and prints which ad would show.
using UnityEngine;

public class AdsScript : MonoBehaviour {
	public static AdsScript AdsScriptIns;

	void Awake () {
		AdsScriptIns = this;
	}

	public void _ADUnityShow()
	{
		System.Console.WriteLine ("Ad: video");
	}

	public void _ADInterstitialShow()
	{
		System.Console.WriteLine ("Ad: interstitial");
	}
}
