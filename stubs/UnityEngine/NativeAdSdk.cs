// Stand-in for the native ad SDK's Java classes named in src/SDK/Android/Utils.cs: a plain ad
// service. Loads succeed once the SDK was started in this app run; a shown ad is closed at once.
// Answers wait for the host's next frame (Interstitial.deliverPending), as on a device they come
// later; toasts print.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.unity3d.player {
	public class UnityPlayer {
		public static AndroidJavaObject currentActivity = new AndroidJavaObject ();
	}
}

namespace com.unity.game {
	public class Start {
		/// <summary>The app id the SDK was started with in this app run, or null.</summary>
		public static string appId;

		public static void run (AndroidJavaObject activity, string appId, string mode) {
			Start.appId = appId;
			Console.WriteLine ("Ad SDK started: " + appId + " (" + mode + ")");
		}

		public static void showTest (AndroidJavaObject activity, string text) {
			Console.WriteLine ("Toast: " + text);
		}
	}

	public class Interstitial {
		/// <summary>Answers not yet delivered: the listener's method name and the param.</summary>
		public static readonly List<string[]> pending = new List<string[]> ();
		private static readonly HashSet<string> loaded = new HashSet<string> ();
		private static AndroidJavaProxy listener;

		public static void setAdsListener (AndroidJavaProxy adsListener) {
			listener = adsListener;
		}

		public static void loadAds (string param, AndroidJavaObject activity) {
			if (Start.appId == null) {
				pending.Add (new[] { "onError", param });
			} else {
				loaded.Add (param);
				pending.Add (new[] { "onLoaded", param });
			}
		}

		public static void showAds (string param, AndroidJavaObject activity) {
			if (loaded.Remove (param)) {
				Console.WriteLine ("Ad shown and closed: " + param);
				pending.Add (new[] { "onDismissed", param });
			} else {
				pending.Add (new[] { "onError", param });
			}
		}

		public static void loadAndShowAds (string param, AndroidJavaObject activity) {
			loadAds (param, activity);
			if (Start.appId != null) {
				showAds (param, activity);
			}
		}

		/// <summary>Called by the host each frame: hands the pending answers to the listener.</summary>
		public static void deliverPending () {
			string[][] answers = pending.ToArray ();
			pending.Clear ();
			foreach (string[] answer in answers) {
				listener?.Invoke (answer[0], new object[] { answer[1] });
			}
		}
	}
}
