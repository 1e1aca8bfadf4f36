/*
 * Android interstitial client: it captures the current Unity activity once, then turns each call
 * into a static Java call on the Interstitial class, passing the param and the activity.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android {
	internal class AndroidInterstitialAdClient : IntertitialAdClient {
		private AndroidJavaObject activity;
		private AndroidJavaClass action;
		private AndroidJavaClass iAds;
		private IAdListener listener;

		public AndroidInterstitialAdClient (IAdListener listener) {
			this.listener = listener;

			AndroidJavaClass unityPlayer = new AndroidJavaClass (Utils.UnityActivityClassName);
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

			action = new AndroidJavaClass(Utils.ActionClassName);
			iAds = new AndroidJavaClass (Utils.IAdsClassName);
		}

		public void setAdListener () {
			// Wraps the listener in a Java proxy so native ad events call back into it.
			iAds.CallStatic ("setAdsListener", new AdListener (listener));
		}

		public void loadAds(string param) {
			iAds.CallStatic ("loadAds", param, activity);
		}	

		public void loadAndShowAds (string param) {
			iAds.CallStatic ("loadAndShowAds", param, activity);
		}	

		public void showAds(string param) {
			iAds.CallStatic ("showAds", param, activity);
		}	

		public void showTest(string str) {
			// Argument order here is activity, then text, unlike the ad calls; it must match the
			// Java method signature.
			action.CallStatic ("showTest", activity, str);
		}	
	}
}
