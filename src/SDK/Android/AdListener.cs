/*
 * Bridges Java ad callbacks into C#: the proxy implements the Java OnAdsListener interface and
 * forwards each onLoaded, onError and onDismissed param to the wrapped IAdListener.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android {
	internal class AdListener : AndroidJavaProxy {
		private IAdListener listener;

		internal AdListener (IAdListener listener) : base("com.unity.game.OnAdsListener") {
			this.listener = listener;
		}
		
		private void onLoaded (string param) {
			listener.onLoaded (param);
		}
		
		private void onError (string param) {
			listener.onError (param);
			
		}

		private void onDismissed (string param) {
			listener.onDismissed(param);
		}
	}
}
