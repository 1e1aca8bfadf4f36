/*
 * SDK client used outside Android player builds; startSDK and showTest only write Debug.Log
 * messages.
 */
using UnityEngine;

namespace SDK.Common {
	internal class DummyClient : SDKClient {
		public DummyClient () {
        	Debug.Log ("Created DummyClient");
		}

		public void startSDK (string app_id) {
			Debug.Log ("Dummy start SDK");
		}

        public void showTest(string str){
        	Debug.Log ("Dummy " + str);
        }
	}
}
