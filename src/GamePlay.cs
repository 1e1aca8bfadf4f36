/*
 * Drives three interstitial ad flows from UI buttons through one InterstitialAdControl. Each flow
 * is keyed by a param string that comes back in the ad events. The play_game flow loads and shows
 * in one call. The back_to_menu and game_over flows load first, show a loading object, and wait
 * for HandleAdLoaded to set a ready flag before their show buttons display an ad. Errors and
 * dismissals route by the same param: back_to_menu returns to the demo scene, and game_over shows
 * a test popup and, after a dismissal, loads the next ad. Start must run before any button, since
 * it creates the control and registers the listener.
 */
using UnityEngine;
using UnityEngine.UI;
using SDK.Api;

public class GamePlay : MonoBehaviour {
    public GameObject loadingTH2, loadingTH3;

    InterstitialAdControl interAdControl;

    /// <summary>
    /// Ready flags are set by HandleAdLoaded and cleared once the ad is shown, so a second press
    /// needs another completed load.
    /// </summary>
    bool isLoadedBackToMenu = false, isLoadedGameOver = false;

    #region Button xử lý load và show popup TH 1
    public void loadAndShowAdsTH1() {
        interAdControl.loadAndShowAds ("play_game");
    }

    #endregion

    #region Button xử lý load và show popup TH 2
    public void loadAdsTH2(){
        interAdControl.loadAds ("back_to_menu");
        loadingTH2.SetActive (true);
    }

    public void showAdsTH2(){
        if (isLoadedBackToMenu) {
            interAdControl.showAds ("back_to_menu");
            isLoadedBackToMenu = false;
        } else {
            // No ad is ready, so go to the menu without waiting.
            Application.LoadLevel ("demo");
        }        
    }
    #endregion

    #region Button xử lý load và show popup TH 3
    public void loadAdsTH3() {
        interAdControl.loadAds ("game_over");
        loadingTH3.SetActive (true);
    }

    public void showAdsTH3() {
        if (isLoadedGameOver) {
            interAdControl.showAds ("game_over");
            isLoadedGameOver = false;
        } else {
            interAdControl.showTest ("Show popup Game Over");
            // Start the next game_over load so a later press can show an ad.
            interAdControl.loadAds ("game_over");
        }
    }
    #endregion

    // Use this for initialization
    void Start () {
        interAdControl = new InterstitialAdControl ();
        // Registers this control as the native listener before any ad is requested, which happens
        // only on a button press.
        interAdControl.setAdListener ();
        interAdControl.AdLoaded += HandleAdLoaded;
        interAdControl.AdError += HandleAdError;
        interAdControl.AdDismissed += HandleAdDismissed;
    }

    void Update() {
        if (Input.GetKeyDown (KeyCode.Escape)) {
            Application.LoadLevel ("demo");
        }
    }

    public void HandleAdLoaded(object sender, AdListenerEventAgr args) {
        if (args.param == "back_to_menu") {
            isLoadedBackToMenu = true;
            loadingTH2.SetActive (false);
        } else if (args.param == "game_over") {
            isLoadedGameOver = true;
            loadingTH3.SetActive (false);
        }
        
        interAdControl.showTest ("HandleAdLoaded event received with param = " + args.param);                
        
    }

    public void HandleAdError(object sender, AdListenerEventAgr args) {
        if (args.param == "back_to_menu") {
            Application.LoadLevel ("demo");
        } else if (args.param == "game_over") {
            interAdControl.showTest ("Show popup Game Over");
            loadingTH3.SetActive (false);
        }

        interAdControl.showTest ("HandleAdFailed event received with param = " + args.param);                
        
    }

    public void HandleAdDismissed(object sender, AdListenerEventAgr args) {
        if (args.param == "back_to_menu") {
            Application.LoadLevel ("demo");
        } else if (args.param == "game_over") {
            interAdControl.showTest ("Show popup Game Over");
            interAdControl.loadAds ("game_over");
        }

        interAdControl.showTest ("HandleAdDismissed event received with param = " + args.param);    
    }
}
