// Stand-in for Unity Ads (UnityEngine.Advertisements): supported as on Android, prints the game id.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isSupported {
			get { return true; }
		}

		public static void Initialize (string gameId) {
			Console.WriteLine ("Unity Ads initialized with game id " + gameId);
		}
	}
}
