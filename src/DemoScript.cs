/*
 * Starts the SDK once per app run, quits on Escape, and its button handler loads the scene named
 * game.
 */
using UnityEngine;
using UnityEngine.UI;
using SDK.Api;

public class DemoScript : MonoBehaviour {
    private static SDKControl sdkControl = null;
    /// <summary>
    /// Static, so it outlives scene reloads, and every later Start skips SDK startup.
    /// </summary>
    static int countPlay = 0;

    void Start () {
        if (countPlay == 0) {
            sdkControl = new SDKControl ();
            sdkControl.startSDK ("YOUR_TEST_APP_ID");
            countPlay++;
        }
    }

    void Update () {
        if (Input.GetKeyDown (KeyCode.Escape)) {
            Application.Quit ();
        } 
    }

    public void gamePlayOnclick(){
        Application.LoadLevel ("game");
    }       
}
