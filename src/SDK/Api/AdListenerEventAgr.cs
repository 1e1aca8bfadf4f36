/*
 * Ad event data; InterstitialAdControl fills only param, which names the ad flow, and sets adsType
 * and error empty.
 */
using System;

namespace SDK.Api {
    public class AdListenerEventAgr : EventArgs
	{
        public string adsType 
        {
            get;
            set;
        }
        public string param 
        {
            get;
            set;
        }
        public string error
        {
            get;
            set;
        }
	}
}
