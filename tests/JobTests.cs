// One test for each job of ../shared/JOBS.md, then the rules those jobs rest on. Each test does the
// engine's part as examples/Player does: a scene loaded and started, then a frame for each line.
extern alias editor;

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SDK.Api;
using UnityEngine;
using UnityEngine.UI;
using com.unity.game;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// Gathers all console output, since the constructor points Console at it; tests read it to
	/// check toasts, ad logs and stub messages.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	/// <summary>Each test begins a new app run: no prefs, SDK not started, nothing pending.</summary>
	public JobTests () {
		// Console is process-wide, so parallel tests would mix their text; the assembly attribute
		// above turns parallel runs off.
		Console.SetOut (output);
		// Static stub state outlives a test, so prefs, the asked level, the quit flag, the SDK app
		// id and pending answers are all reset here.
		PlayerPrefs.values.Clear ();
		Application.levelAsked = null;
		Application.quitAsked = false;
		// With appId null, Interstitial.loadAds answers onError, so every test starts with the SDK
		// not started.
		Start.appId = null;
		Interstitial.pending.Clear ();
		// Both scripts keep a private static countPlay that survives scene loads, so reflection
		// sets it back to 0 with the rest of the per-run state.
		typeof (StartGame).GetField ("countPlay", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, 0);
		typeof (DemoScript).GetField ("countPlay", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, 0);
	}

	/// <summary>
	/// Returns the text gathered since the last call and empties the buffer; output.ToString()
	/// reads without clearing, for checks that need the text again.
	/// </summary>
	string printed () {
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	/// <summary>
	/// List.Find gives null for an unknown name, so callers then fail with a
	/// NullReferenceException.
	/// </summary>
	static GameObject find (string name) {
		return Player.objects.Find (gameObject => gameObject.name == name);
	}

	static string sprite (string name) {
		return find (name).GetComponent<Image> ().sprite.name;
	}

	static bool music () {
		return find ("StartGame").GetComponent<AudioSource> ().isPlaying;
	}

	/// <summary>
	/// Reaches the game scene as a player would: loading demo starts the SDK, and its
	/// gamePlayOnclick asks for game, which frame loads at its end.
	/// </summary>
	static void startGame () {
		Player.loadScene ("demo");
		Player.frame ("gamePlayOnclick");
	}

	[Fact]
	public void MenuStartsAdsOncePerRunAndRestoresMute () {
		Player.loadScene ("menu");
		Assert.Contains ("Unity Ads initialized with game id YOUR_UNITY_ADS_GAME_ID", output.ToString ());
		Assert.Contains ("Ad SDK started: YOUR_APP_ID (game)", printed ());
		Assert.Equal ("SoundOn", sprite ("btnSound"));
		Assert.True (music ());
		PlayerPrefs.SetInt ("sound", 5);
		// A second load in the same run prints nothing, and the nonzero sound pref brings the menu
		// up muted.
		Player.loadScene ("menu");
		Assert.Equal ("", printed ());
		Assert.Equal ("SoundOff", sprite ("btnSound"));
		Assert.False (music ());
	}

	[Fact]
	public void SwitchSoundMutesThenUnmutes () {
		Player.loadScene ("menu");
		// A one-word line goes to the first object with a MonoBehaviour; btnSound holds only Image
		// and Button, so StartGame gets it.
		Player.frame ("switchSound");
		Assert.Equal ("SoundOff", sprite ("btnSound"));
		Assert.False (music ());
		// GetInt returns 0 for a missing key, so the nonzero value marks mute and 0 marks sound
		// on.
		Assert.NotEqual (0, PlayerPrefs.GetInt ("sound"));
		Player.frame ("switchSound");
		Assert.Equal ("SoundOn", sprite ("btnSound"));
		Assert.True (music ());
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
	}

	[Fact]
	public void PlayLoadsSelectLevel () {
		Player.loadScene ("menu");
		// frame loads the asked level after Update, so the scene has switched when frame returns.
		Player.frame ("VaoGame");
		Assert.Equal ("SelectLevel", Player.scene);
	}

	[Fact]
	public void RateOpensTheUrlTheCodeGives () {
		Player.loadScene ("menu");
		// Calling SendMessage directly skips frame, which would print urlOpened and set it back to
		// null.
		find ("StartGame").SendMessage ("Rate5Star");
		Assert.Equal ("", Application.urlOpened);
	}

	[Fact]
	public void LevelButtonsLoadOnlyUnlockedLevels () {
		// Only lv3 is set, so level 3 shows unLock and level 2, reading 0, keeps Lock.
		PlayerPrefs.SetInt ("lv3", 1);
		Player.loadScene ("SelectLevel");
		Assert.Equal ("unLock", sprite ("level3"));
		Assert.Equal ("Lock", sprite ("level2"));
		// VaoGame 2 reaches the second scripted object, the level2 button, since each level button
		// carries a LevelSection; a locked level neither loads nor sets nowlv.
		Player.frame ("VaoGame 2");
		Assert.Equal ("SelectLevel", Player.scene);
		Assert.Equal (0, PlayerPrefs.GetInt ("nowlv"));
		Player.frame ("VaoGame 3");
		Assert.Equal (3, PlayerPrefs.GetInt ("nowlv"));
		// w3 is not a case of loadScene, so it prints the outside-project line and builds no
		// objects.
		Assert.Equal ("w3", Player.scene);
		Player.loadScene ("SelectLevel");
		// With no number the line goes to the first scripted object, the level1 button.
		Player.frame ("MapVoLong");
		Assert.Equal ("w11", Player.scene);
	}

	[Fact]
	public void DemoStartsSdkOnceLoadsGameAndQuitsOnEscape () {
		Player.loadScene ("demo");
		Assert.Equal ("YOUR_TEST_APP_ID", Start.appId);
		// Clearing appId lets the later Null check show that going back to demo does not start the
		// SDK again.
		Start.appId = null;
		Player.frame ("gamePlayOnclick");
		Assert.Equal ("game", Player.scene);
		Player.frame ("Escape");
		Assert.Equal ("demo", Player.scene);
		Assert.Null (Start.appId);
		// Escape in demo quits: frame returns false before loading any level.
		Assert.False (Player.frame ("Escape"));
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void GameShowsAdsAndGoesBackToDemoWhenBackToMenuAdIsDismissed () {
		startGame ();
		// Load and show queue onLoaded then onDismissed for play_game; the empty frame after
		// delivers both in that order.
		Player.frame ("loadAndShowAdsTH1");
		Player.frame ("");
		Assert.Contains ("Toast: HandleAdLoaded event received with param = play_game\nToast: HandleAdDismissed event received with param = play_game", printed ());
		Player.frame ("loadAdsTH2");
		// The loading object shows while back_to_menu loads and hides once onLoaded arrives a
		// frame later.
		Assert.True (find ("loadingTH2").activeSelf);
		Player.frame ("");
		Assert.False (find ("loadingTH2").activeSelf);
		Assert.Contains ("Toast: HandleAdLoaded event received with param = back_to_menu", printed ());
		Player.frame ("showAdsTH2");
		// The dismissal waits in pending, so the scene changes to demo only after the next frame
		// delivers it.
		Assert.Equal ("game", Player.scene);
		Player.frame ("");
		Assert.Contains ("Toast: HandleAdDismissed event received with param = back_to_menu", printed ());
		Assert.Equal ("demo", Player.scene);
	}

	[Fact]
	public void SdkCallsRaiseEventsOnDeviceAndOnlyLogInEditor () {
		// Start.appId becomes "app" here, so later loads through the device control succeed.
		new SDKControl ().startSDK ("app");
		InterstitialAdControl control = new InterstitialAdControl ();
		control.setAdListener ();
		List<string> events = new List<string> ();
		control.AdLoaded += (sender, args) => events.Add ("loaded " + args.param);
		control.AdError += (sender, args) => events.Add ("error " + args.param);
		control.AdDismissed += (sender, args) => events.Add ("dismissed " + args.param);
		control.loadAds ("a");
		control.showAds ("b");
		control.loadAndShowAds ("c");
		control.showTest ("toast");
		// Answers wait in Interstitial.pending, so no event fires during the calls themselves.
		Assert.Empty (events);
		Interstitial.deliverPending ();
		// b was never loaded, so its show errors; c loads, then shows, giving loaded and
		// dismissed.
		Assert.Equal (new[] { "loaded a", "error b", "loaded c", "dismissed c" }, events);
		Assert.Contains ("Toast: toast", printed ());

		// The editor alias names a second assembly with the same type names; its calls only print
		// Dummy lines, add no events and leave Start.appId as it was.
		new editor::SDK.Api.SDKControl ().startSDK ("dummy");
		editor::SDK.Api.InterstitialAdControl dummy = new editor::SDK.Api.InterstitialAdControl ();
		dummy.AdLoaded += (sender, args) => events.Add ("dummy loaded");
		dummy.setAdListener ();
		dummy.loadAds ("d");
		dummy.showTest ("toast");
		Interstitial.deliverPending ();
		Assert.Equal (4, events.Count);
		Assert.Equal ("app", Start.appId);
		Assert.Contains ("Dummy start SDK", output.ToString ());
		Assert.Contains ("Dummy load ad with activity, param = d", output.ToString ());
		Assert.Contains ("Dummy toast", printed ());
	}

	[Fact]
	public void BackToMenuAdIsShownOnceElseDemoLoadsAtOnce () {
		startGame ();
		Player.frame ("loadAdsTH2");
		Player.frame ("");
		// The first show after a load uses the loaded ad, so no level is asked; the second finds
		// none and asks for demo at once.
		find ("GamePlay").SendMessage ("showAdsTH2");
		Assert.Null (Application.levelAsked);
		find ("GamePlay").SendMessage ("showAdsTH2");
		Assert.Equal ("demo", Application.levelAsked);
	}

	[Fact]
	public void GameOverAdIsShownOnceElsePopupAndReload () {
		startGame ();
		Player.frame ("loadAdsTH3");
		Assert.True (find ("loadingTH3").activeSelf);
		Player.frame ("");
		Assert.False (find ("loadingTH3").activeSelf);
		// Drops the load toasts so the next check sees only what one show prints.
		printed ();
		find ("GamePlay").SendMessage ("showAdsTH3");
		Assert.Equal ("Ad shown and closed: game_over\n", printed ());
		find ("GamePlay").SendMessage ("showAdsTH3");
		Assert.Equal ("Toast: Show popup Game Over\n", printed ());
		// The queued dismissal arrives only in this frame, bringing the popup and dismissed
		// toasts, and a loaded toast for game_over.
		Player.frame ("");
		Assert.Contains ("Toast: Show popup Game Over\nToast: HandleAdDismissed event received with param = game_over", output.ToString ());
		Assert.Contains ("Toast: HandleAdLoaded event received with param = game_over", printed ());
	}

	[Fact]
	public void LoadErrorsBeforeSdkStartShowPopupOrGoBackToDemo () {
		// Loading game directly skips demo, so the SDK is not started and every load answers
		// onError.
		Player.loadScene ("game");
		Player.frame ("loadAdsTH3");
		Player.frame ("");
		Assert.Contains ("Toast: Show popup Game Over\nToast: HandleAdFailed event received with param = game_over", printed ());
		Assert.False (find ("loadingTH3").activeSelf);
		// deliverPending cleared the list when it handed the error over, so an empty frame repeats
		// nothing.
		Player.frame ("");
		Assert.DoesNotContain ("HandleAdFailed", printed ());
		Player.frame ("loadAdsTH2");
		// The back_to_menu error waits in pending, so demo loads only a frame later.
		Assert.Equal ("game", Player.scene);
		Player.frame ("");
		Assert.Contains ("Toast: HandleAdFailed event received with param = back_to_menu", printed ());
		Assert.Equal ("demo", Player.scene);
	}
}
