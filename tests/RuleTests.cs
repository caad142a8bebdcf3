/*
 * Tests game rules through the shared Session harness. Each test drives scenes, menu buttons and
 * simulated time, then checks the ad log, PlayerPrefs, enemy state or which panels show. Ad
 * fallback is tested by switching the availability flags on the ad SDK classes before each
 * trigger. The expected provider is then the first one in the chain that is still marked ready.
 */
using System.Linq;
using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The rules that the features rest on, where a feature's test doesn't already cover them.
/// </summary>
public class RuleTests : Session {

	[Fact]
	public void AdFallbackOrders () {
		Chartboost.Cached = true;
		Load("MainMenu");
		Assert.Equal("Ad Chartboost Interstitial Show", LastAd());
		Chartboost.Cached = false;
		// Once Chartboost has no cached ad, the menu shows no Unity Ads ad until
		// Advertisement.Ready becomes true. The ad then appears without another scene load.
		Load("MainMenu");
		Wait(0.5f);
		Assert.Equal(0, Count("Ad UnityAds Show"));
		Advertisement.Ready = true;
		Wait(0.5f);
		Assert.Equal(1, Count("Ad UnityAds Show"));

		// The exit menu: Unity Ads, Heyzap video, Heyzap interstitial, then Google.
		Key(KeyCode.Escape);
		Menu.BtnExitYesNo("ENo");
		Assert.Equal(2, Count("Ad UnityAds Show"));
		Advertisement.Ready = false;
		HZVideoAd.Available = HZInterstitialAd.Available = true;
		Key(KeyCode.Escape);
		Menu.BtnExitYesNo("ENo");
		Assert.Equal("Ad Heyzap Video Show", LastAd());
		HZVideoAd.Available = false;
		Key(KeyCode.Escape);
		Menu.BtnExitYesNo("ENo");
		Assert.Equal("Ad Heyzap Interstitial Show", LastAd());
		HZInterstitialAd.Available = false;
		Key(KeyCode.Escape);
		Assert.Equal("Ad Google Interstitial Show", LastAd());

		// A loss ends its ads with AppLovin and shows none without it; a win falls back to Google.
		Level(0, 0);
		// Saves the log length so that the check below looks only at entries written after this
		// loss.
		int shown = Log.Length;
		Health.HP = 0;
		Wait(5.2f);
		Assert.DoesNotContain(" Show", Log.Substring(shown));
		AppLovin.Preloaded = true;
		Level(0, 0);
		Health.HP = 0;
		Wait(5.2f);
		Assert.Equal("Ad AppLovin Interstitial Show", LastAd());
		Level(0, 0);
		Kill(2, 0);
		Wait(5.2f);
		Assert.Equal("Ad Google Interstitial Show", LastAd());
	}

	[Fact]
	public void EveryStorySceneActivatesDistinctEnemies () {
		// Scenes 0 to 3 at level 14 must each report ten enemies to kill and have exactly ten
		// enemies active.
		for (int scene = 0; scene < 4; scene++)
		{
			Level(scene, 14, false);
			Assert.Equal(10, Game.killEnemy);
			Assert.Equal(10, Game.Arr_Enemies.Count(e => e.activeSelf));
		}
	}

	[Fact]
	public void OutcomeChecksWaitWhileAPanelShows () {
		Level(0, 0, false);
		Kill(2, 0);
		// The unlock is not written while the objective panel is open. It appears one frame after
		// Start is pressed.
		Assert.Equal(0, PlayerPrefs.GetInt("0_LevelLock_1"));
		Game.ObjectiveBtnController("Start");
		Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("0_LevelLock_1"));
		WaitFor(() => Shows("LevelCompletedPanel"));
		Health.HP = 0;
		Frame();
		// A death after the completion panel appears writes no reason text. Pausing has the same
		// effect until Resume is called.
		Assert.Equal("", Text("ReasonText"));

		Level(0, 0);
		UI.Pause();
		Health.HP = 0;
		Wait(0.5f);
		Assert.Equal("", Text("ReasonText"));
		UI.Resume();
		Frame();
		Assert.Equal(" ' You Died ' ", Text("ReasonText"));
	}

	[Fact]
	public void NextSceneUnlocksOnlyFromLevelEleven () {
		// Finishing level 10 unlocks level 11 but leaves SceneLock_1 at 0. Only finishing level 11
		// sets it.
		Level(0, 10);
		Kill(6, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("0_LevelLock_11"));
		Assert.Equal(0, PlayerPrefs.GetInt("SceneLock_1"));
		Level(0, 11);
		Kill(6, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("0_LevelLock_12"));
		Assert.Equal(1, PlayerPrefs.GetInt("SceneLock_1"));
	}

	[Fact]
	public void EndlessRunsAfterTheFirstVisitsBar () {
		Load("MainMenu");
		WaitFor(() => !Shows("LoadingImage"));
		Menu.MainMenuUIController("EMode");
		Wait(2.1f);
		Assert.True(Shows("LoadingImage"));
		WaitFor(() => Engine.Scene != "MainMenu");
		Assert.Equal("MegaCitySceneWithNewBuildings", Engine.Scene);
	}

	[Fact]
	public void MenuDelaysRunAfterALevelEnds () {
		PlayerPrefs.SetString("SceneName", "EMode");
		Load("MegaCitySceneWithNewBuildings");
		Game.ObjectiveBtnController("Start");
		Health.HP = 0;
		Wait(6);
		// Six seconds after the death, time is frozen at timeScale 0.
		Assert.Equal(0, Time.timeScale);
		UI.GB_E_NL("GOBack");
		Frame();
		Menu.MainMenuUIController("Setting");
		// The settings panel is checked only after two seconds have passed since the button press.
		Wait(2);
		Assert.True(Shows("SettingPanel"));
	}
}
