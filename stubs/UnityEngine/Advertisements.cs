// Stand-in for Unity Ads (UnityEngine.Advertisements): supported as on Android, keeps the game id.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static string gameId { get; private set; }

		public static bool isSupported {
			get { return true; }
		}

		public static void Initialize (string gameId) {
			Advertisement.gameId = gameId;
			Console.WriteLine ("Unity Ads initialized with game id " + gameId);
		}
	}
}
