/*
 * Title screen script that, once per app run, initializes Unity Ads when supported and starts the
 * SDK. It also toggles music using a sound setting kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using SDK.Api;

public class StartGame : MonoBehaviour {

	public Button btnSound;
	public Sprite SoundOn, SoundOff;


	

	private static SDKControl sdkControl = null;
	private static int countPlay = 0;

	void Start () {
		if (countPlay == 0) {
			if (Advertisement.isSupported)
			{
				Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
			}

			sdkControl = new SDKControl ();
			sdkControl.startSDK ("YOUR_APP_ID");
			countPlay++;
		}

		// A sound pref of 0 means on; any nonzero value means muted, so the button shows SoundOff
		// and the music stops.
		if (PlayerPrefs.GetInt ("sound") != 0) {
			btnSound.GetComponent<Image>().sprite = SoundOff;
			GetComponent<AudioSource>().Stop();
			
		}
	}
	public void switchSound(){


		if(PlayerPrefs.GetInt("sound") == 0)
		{
			btnSound.GetComponent<Image>().sprite = SoundOff;
			GetComponent<AudioSource>().Stop();

			// Any nonzero value marks sound as off, and Start reads it on the next load.
			PlayerPrefs.SetInt("sound",123);
		}
		else{
			btnSound.GetComponent<Image>().sprite = SoundOn;
			GetComponent<AudioSource>().Play();

			PlayerPrefs.SetInt("sound",0);
		}


	}

	public void VaoGame()
	{
		Application.LoadLevel ("SelectLevel");
	}

	public void Rate5Star(){
		Application.OpenURL("");
	}
}
