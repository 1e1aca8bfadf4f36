/*
 * Interstitial client that SDKClientFactory returns outside Android player builds; every call only
 * writes a Debug.Log line.
 */
using UnityEngine;

namespace SDK.Common {
	internal class DummyAdClient : IntertitialAdClient
	{
		/// <summary>
		/// Stored but never called here, so AdLoaded, AdError and AdDismissed never fire with this
		/// client, and GamePlay's show buttons take their no-ad branches.
		/// </summary>
		private IAdListener listener;

		public DummyAdClient (IAdListener listener) {
			this.listener = listener;

        	Debug.Log ("Created DummyAdClient");
		}

        public void setAdListener () {
        	Debug.Log ("Dummy set ads listener");
        }

		public void loadAds(string param) {
        	Debug.Log ("Dummy load ad with activity, param = " + param);
		}	

		public void loadAndShowAds (string param) {
        	Debug.Log ("Dummy load & show ad with activity, param = " + param);
		}	

		public void showAds(string param) {
        	Debug.Log ("Dummy show ad with activity, param = " + param);
		}	

		public void showTest(string str) {
        	Debug.Log ("Dummy " + str);
		}	
	}
}
