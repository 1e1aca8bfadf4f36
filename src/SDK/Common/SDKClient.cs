/*
 * Starts an SDK with an app id; showTest passes it a test string.
 */
namespace SDK.Common {
	internal interface SDKClient {
		void startSDK (string app_id);
		void showTest (string str);
	}
}
