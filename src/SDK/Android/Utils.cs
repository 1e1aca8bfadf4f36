/*
 * Java class names that the Android clients resolve through AndroidJavaClass.
 */
namespace SDK.Android {
	internal class Utils {
		public const string ActionClassName = "com.unity.game.Start";
		public const string IAdsClassName = "com.unity.game.Interstitial";
        /// <summary>
        /// AdListener's constructor repeats this name as a literal, so both must change together.
        /// </summary>
        public const string UnityAdsListenerClassName = "com.unity.game.OnAdsListener";
        public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
	}
}
