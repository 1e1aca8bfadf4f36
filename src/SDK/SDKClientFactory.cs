using UnityEngine;

namespace SDK {
	using SDK.Common;

	internal class SDKClientFactory {
		internal static SDKClient GetISDKClient () {
			#if UNITY_ANDROID && !UNITY_EDITOR
			return new SDK.Android.AndroidSDKClient ();
			#endif

			return new DummyClient ();
		}

		internal static IntertitialAdClient GetIAdClient (IAdListener listener) {
			#if UNITY_ANDROID && !UNITY_EDITOR
			return new SDK.Android.AndroidInterstitialAdClient (listener);
			#endif

			return new DummyAdClient (listener);
		}
	}
}
