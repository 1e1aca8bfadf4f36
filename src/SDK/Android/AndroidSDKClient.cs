/*
 * Android SDK client that fetches the current Unity activity and calls static methods on the Start
 * Java class.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android {
	internal class AndroidSDKClient : SDKClient {
		private AndroidJavaObject activity;
		private AndroidJavaClass action;

		public AndroidSDKClient () {
			AndroidJavaClass unityPlayer = new AndroidJavaClass (Utils.UnityActivityClassName);
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

			action = new AndroidJavaClass(Utils.ActionClassName);
		}

		public void startSDK (string app_id) {
			// Passes the activity, the app id and the fixed string game to the Java run method.
			action.CallStatic ("run", activity, app_id, "game");
		}

		public void showTest(string str) {
			action.CallStatic ("showTest", activity, str);
		}
	}
}
