/*
 * Public ad facade: the constructor asks SDKClientFactory for a platform client and passes itself
 * as the listener, and load and show calls go straight to that client. Native callbacks arrive
 * through the explicit IAdListener methods, which wrap the param in an AdListenerEventAgr and
 * raise the matching public event. Call setAdListener before loading ads so the client can report
 * back.
 */
using SDK.Common;

namespace SDK.Api {
	public class InterstitialAdControl : IAdListener
	{
		private IntertitialAdClient client;

		/// <summary>
		/// Each event starts with an empty delegate, so raising it with no subscribers does not
		/// throw.
		/// </summary>
		public event System.EventHandler<AdListenerEventAgr> AdLoaded = delegate {};
		public event System.EventHandler<AdListenerEventAgr> AdError = delegate {};
		public event System.EventHandler<AdListenerEventAgr> AdDismissed = delegate {};

		public InterstitialAdControl ()
		{
			client = SDKClientFactory.GetIAdClient (this);
		}


		public void setAdListener() {
			client.setAdListener ();
		}

		public void loadAds(string param) {
			client.loadAds (param);
		}
		
		public void loadAndShowAds (string param) {                                                       
			client.loadAndShowAds (param);
		}                                                       
		
		public void showAds(string param) {                                                       
			client.showAds (param);
		}
		
		void IAdListener.onLoaded (string param1) {
			AdListenerEventAgr args = new AdListenerEventAgr () { adsType = string.Empty, param = param1, error = string.Empty};

			AdLoaded (this, args);
		}
		
		void IAdListener.onError (string param1) {
			AdListenerEventAgr args = new AdListenerEventAgr () { adsType = string.Empty, param = param1, error = string.Empty };

			AdError (this, args);
			
		}

        void IAdListener.onDismissed(string param1)
        {
            AdListenerEventAgr args = new AdListenerEventAgr() { adsType = string.Empty, param = param1, error = string.Empty };

            AdDismissed(this, args);
        }

		public void showTest(string str) {
			client.showTest (str);
		}
	}
}
