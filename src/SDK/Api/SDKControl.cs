/*
 * Thin wrapper that gets a platform SDK client from SDKClientFactory and forwards startSDK and
 * showTest to it.
 */
using SDK.Common;

namespace SDK.Api {
    public class SDKControl
    {
		private SDKClient client;

		public SDKControl () {
			client = SDKClientFactory.GetISDKClient ();
		}

		public void startSDK (string app_id) {
			client.startSDK (app_id);
		}

        public void showTest(string str){
			client.showTest (str);
        }
    }
}
