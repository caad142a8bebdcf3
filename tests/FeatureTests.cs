/*
 * Plays the game through the host engine using helpers inherited from Session, then checks what
 * the stubs leave behind: the current scene, which objects are active in the hierarchy, UI texts,
 * PlayerPrefs values and the lines the ad, sound and link stubs print. Ad outcomes are steered by
 * setting the stubs' public static flags before a scene is loaded.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the menu, story mode, endless mode and the in-game UI do.
/// </summary>
public class FeatureTests : Session {

	[Fact]
	public void OpeningTheMenu () {
		Load("MainMenu");
		Assert.Contains("Ad UnityAds Initialize", Log);
		Assert.Contains("Ad Heyzap Start", Log);
		Assert.Contains("Ad AppLovin InitializeSdk", Log);
		Assert.True(Shows("LoadingImage"));
		// The first opening sets MainMenuLoading to 1 and starts Cash at 500.
		Assert.Equal(1, PlayerPrefs.GetInt("MainMenuLoading"));
		Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("500", Text("TotalCashText"));
		WaitFor(() => !Shows("LoadingImage"));
		Assert.False(Shows("LoadingImage"));
		// Scenes gives LoadingSlider a maxValue of 4 and the slider clamps to it, so 4 is a full
		// bar.
		Assert.Equal(4, Menu.LoadingSlider.value);

		// The second load finds MainMenuLoading still 1 and Cash changed to 200, so the loading
		// image stays hidden and the text shows the new amount.
		PlayerPrefs.SetInt("Cash", 200);
		Load("MainMenu");
		Assert.False(Shows("LoadingImage"));
		Assert.Equal("200", Text("TotalCashText"));
	}

	[Fact]
	public void StoryModeButton () {
		Load("MainMenu");
		Menu.MainMenuUIController("SMode");
		// LoadLevel only sets PendingScene, which Frame loads at its end, so the scene check needs
		// this frame.
		Frame();
		Assert.Equal("SMode", PlayerPrefs.GetString("SceneName"));
		Assert.Equal("LevelSelection", Engine.Scene);
	}

	[Fact]
	public void EndlessModeButtonCyclesTheScenes () {
		// Preset so the menu skips its loading screen; the fourth pass returns to the first level
		// scene, leaving EMCurrentScene at 0.
		PlayerPrefs.SetInt("MainMenuLoading", 1);
		foreach (string scene in new[] { "MegaCitySceneWithNewBuildings", "MilitaryScene", "DesertScene", "MegaCitySceneWithNewBuildings" })
		{
			Load("MainMenu");
			Menu.MainMenuUIController("EMode");
			Wait(2.1f);
			Assert.Equal("Ad Google Interstitial Show", LastAd());
			Assert.True(Shows("LoadingImage"));
			WaitFor(() => Engine.Scene != "MainMenu");
			Assert.Equal(scene, Engine.Scene);
		}
		Assert.Equal("EMode", PlayerPrefs.GetString("SceneName"));
		Assert.Equal(0, PlayerPrefs.GetInt("EMCurrentScene"));
	}

	[Fact]
	public void SettingsAndHelpPanels () {
		Load("MainMenu");
		Menu.MainMenuUIController("Setting");
		// The settings panel is still hidden after 1.4 s and shown 0.2 s later, together with an
		// interstitial ad.
		Wait(1.4f);
		Assert.False(Shows("SettingPanel"));
		Wait(0.2f);
		Assert.True(Shows("SettingPanel"));
		Assert.Equal("Ad Google Interstitial Show", LastAd());
		Menu.MainMenuUIController("Help");
		Wait(1.6f);
		Assert.True(Shows("HelpPanel"));
		Menu.MainMenuUIController("Close");
		Assert.False(Shows("SettingPanel"));
		Assert.False(Shows("HelpPanel"));
	}

	[Fact]
	public void HelpImagesMoveWithinBounds () {
		Load("MainMenu");
		// Three presses from the first of three images stop at index 2 and hide the next button;
		// three presses back stop at 0 and hide the previous one.
		for (int i = 0; i < 3; i++)
		{
			Menu.HelpImageController("HNext");
		}
		Assert.Equal(2, Menu.HelpIndexer);
		Assert.Equal(new[] { false, false, true }, Menu.HelpImageSwipe.Select(i => i.activeSelf));
		Assert.False(Obj("HNextButton").activeSelf);
		Assert.True(Obj("HPrevButton").activeSelf);
		for (int i = 0; i < 3; i++)
		{
			Menu.HelpImageController("HPrev");
		}
		Assert.Equal(0, Menu.HelpIndexer);
		Assert.Equal(new[] { true, false, false }, Menu.HelpImageSwipe.Select(i => i.activeSelf));
		Assert.True(Obj("HNextButton").activeSelf);
		Assert.False(Obj("HPrevButton").activeSelf);
	}

	[Fact]
	public void StoreShowsAnAdThenLoadsTheGunStore () {
		// With this flag set the stub reports a preloaded interstitial, and the test expects it
		// shown before GunStore loads.
		AppLovin.Preloaded = true;
		Load("MainMenu");
		Menu.MainMenuUIController("Store");
		Wait(0.6f);
		Assert.Equal("Ad AppLovin Interstitial Show", LastAd());
		Assert.Equal(0, PlayerPrefs.GetInt("Back"));
		Assert.Equal("GunStore", Engine.Scene);
	}

	[Fact]
	public void LinksOpenTheirAddresses () {
		Load("MainMenu");
		Menu.MainMenuUIController("Rate");
		Menu.MainMenuUIController("More");
		Menu.BtnExitYesNo("Game1");
		Menu.BtnExitYesNo("Game2");
		Assert.Equal(1, Count("OpenURL https://play.google.com/store/apps/details?id=com.example.sniper.civilwar"));
		Assert.Equal(1, Count("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.Equal(1, Count("OpenURL https://play.google.com/store/apps/details?id=com.example.sniper.elitekiller"));
		Assert.Equal(1, Count("OpenURL https://play.google.com/store/apps/details?id=com.example.archery.hunter"));
	}

	[Fact]
	public void ExitMenu () {
		Load("MainMenu");
		Key(KeyCode.Escape, 3);
		// Each Escape that opens the exit menu adds one interstitial, so the count is 1 here and 2
		// after the second opening.
		Assert.Equal(1, Count("Ad Google Interstitial Show"));
		Assert.True(Shows("ExitMenu"));
		Menu.BtnExitYesNo("ENo");
		Assert.False(Shows("ExitMenu"));
		Key(KeyCode.Escape);
		Assert.Equal(2, Count("Ad Google Interstitial Show"));
		Assert.True(Shows("ExitMenu"));
		// EYes leads to Application.Quit, which sets Quitting, so the following Frame sends
		// OnApplicationQuit to the running behaviours.
		Menu.BtnExitYesNo("EYes");
		Frame();
		Assert.Equal(1, Count("Application.Quit"));
		Assert.True(Engine.Quitting);
		Assert.Equal(0, PlayerPrefs.GetInt("MainMenuLoading"));
	}

	[Fact]
	public void StoryLevelSetUpTypesTheObjective () {
		Level(0, 4, false);
		Assert.False(Pressable("btnStart"));
		Wait(0.5f);
		Assert.StartsWith("Kill", Text("LevelDetail"));
		// Half a second in, the objective text is only partly typed: it starts with Kill but is
		// not yet whole.
		Assert.NotEqual("Kill 3 enemies in 1 Min.", Text("LevelDetail"));
		WaitFor(() => Pressable("btnStart"), 10);
		Assert.Equal("Kill 3 enemies in 1 Min.", Text("LevelDetail"));
		Assert.Equal("Level Cash: $ 140", Text("LevelCashText"));
		Assert.Equal("Minimum HeadShot: 1", Text("MinHeadShotText"));
		// Only three of the ten pooled enemies are switched on for this level.
		Assert.Equal(3, Game.Arr_Enemies.Count(e => e.activeSelf));
		Assert.Equal("0 / 3", Text("EC_Text"));
	}

	[Fact]
	public void StartButtonRunsTheCountdown () {
		Level(0, 0);
		Assert.False(Shows("ObjectivePanel"));
		Assert.True(Shows("GamePlayCanvas"));
		Assert.True(Shows("GunView"));
		Assert.True(Obj("Player").GetComponent<FPSInputController>().enabled);
		Wait(1.5f);
		Assert.Equal("00:58", Text("Timer"));
	}

	[Fact]
	public void KillReports () {
		PlayerPrefs.SetInt("sound", 1);
		Level(0, 0);
		Kill(0, 1);
		Assert.Equal(1, Game.EnemyCount.value);
		Assert.Equal("1 / 2", Text("EC_Text"));
		Game.HSKBoolImage = true;
		Frame();
		Assert.True(Shows("HeadShotPopupImage"));
		Wait(1.1f);
		Assert.False(Shows("HeadShotPopupImage"));
		Game.BSKBoolImage = true;
		Frame();
		Assert.True(Shows("BodyShotPopupImage"));
		Wait(1.1f);
		Assert.False(Shows("BodyShotPopupImage"));
		GameManagerScript.isShouting = true;
		Wait(0.5f);
		Assert.Equal(1, Count("Sound GameManager PlayOneShot EnemyShoutSoundClip"));
	}

	[Fact]
	public void TimeOutPaysTheShotsAndFails () {
		Level(0, 0);
		Game.headShotCount = 1;
		Game.bodyShotCount = 1;
		Wait(59);
		Assert.Equal("", Text("ReasonText"));
		// After 59 s the reason is still empty; it appears within the next second.
		WaitFor(() => Text("ReasonText") != "", 1);
		Assert.Equal(" ' Time Out ' ", Text("ReasonText"));
		Assert.Equal(30, PlayerPrefs.GetInt("Cash"));
		// Kills after the time-out change neither Cash nor the next level's lock.
		Kill(1, 1);
		Assert.Equal(30, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("0_LevelLock_1"));
		Wait(2.1f);
		Assert.True(Shows("LevelFailedPanel"));
		Assert.False(Shows("LevelCompletedPanel"));
		Assert.True(Shows("SummaryPanel"));
		Wait(1);
		Assert.Equal("1", Text("HSK_Text"));
		Assert.Equal("30", Text("CE_Text"));
	}

	[Fact]
	public void DeathLeavesACameraPaysAndFails () {
		PlayerPrefs.SetInt("sound", 1);
		Level(0, 14);
		Game.headShotCount = 9;
		Game.bodyShotCount = 1;
		Health.HP = 0;
		Frame();
		Assert.Equal(" ' You Died ' ", Text("ReasonText"));
		// The template under the inactive Prefabs is invisible to Find, so a hit can only be the
		// clone at the root; Destroy removes it two seconds later.
		Assert.NotNull(GameObject.Find("PlayerDeadObj(Clone)"));
		Assert.Equal(1, Count("Sound GameManager PlayOneShot PlayerDeathSoundClip"));
		Assert.Equal(190, PlayerPrefs.GetInt("Cash"));
		Wait(2.1f);
		Assert.Null(GameObject.Find("PlayerDeadObj(Clone)"));
		Assert.True(Shows("LevelFailedPanel"));
		WaitFor(() => Time.timeScale == 0);
		// The summary keeps counting with timeScale 0; in the host a WaitForSeconds then never
		// runs down, because deltaTime is step times 0, so only null yields and
		// WaitForSecondsRealtime advance.
		Wait(1);
		Assert.Equal("190", Text("CE_Text"));
		Assert.True(Pressable("btnRetry"));
	}

	[Fact]
	public void WinUnlocksAndPaysOrFailsTheQuota () {
		Level(0, 0);
		Kill(2, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("0_LevelLock_1"));
		Assert.Equal(120, PlayerPrefs.GetInt("Cash"));
		Wait(2.1f);
		Assert.True(Shows("LevelCompletedPanel"));

		Level(0, 4);
		Kill(0, 3);
		Assert.Equal(" ' Objective Incomplete ' ", Text("ReasonText"));
		Assert.Equal(0, PlayerPrefs.GetInt("0_LevelLock_5"));
		// Cash carries over: the 120 from the first win becomes 150 here, even though the quota
		// fails.
		Assert.Equal(150, PlayerPrefs.GetInt("Cash"));
		Wait(2.1f);
		Assert.True(Shows("LevelFailedPanel"));
		Assert.False(Shows("LevelCompletedPanel"));
	}

	[Fact]
	public void EndSummaryCountsUp () {
		Level(0, 11);
		Kill(4, 2);
		WaitFor(() => Shows("LevelCompletedPanel"));
		Assert.False(Pressable("btnGoBack"));
		WaitFor(() => Time.timeScale == 0);
		Wait(6);
		Assert.Equal(new[] { "4", "80", "2", "20", "6", "100", "340", "440" },
			new[] { "HSK_Text", "HSA_Text", "BSK_Text", "BSA_Text", "TK_Text", "TBHSA_Text", "LC_Text", "CE_Text" }.Select(Text));
		Assert.True(new[] { "btnGoBack", "btnGoBackSecnd", "btnNextLevel", "btnRetry", "btnRetrySecnd" }.All(Pressable));
	}

	[Fact]
	public void LastTenSecondsTick () {
		PlayerPrefs.SetInt("sound", 1);
		Level(0, 0);
		Wait(48);
		Assert.Equal(0, Count("Sound TimerSound Play TimerSoundClip"));
		WaitFor(() => Shows("LevelFailedPanel"), 15);
		int ticks = Count("Sound TimerSound Play TimerSoundClip");
		// Ten or eleven ticks are accepted; once the failed panel shows, no more are counted.
		Assert.InRange(ticks, 10, 11);
		Wait(2);
		Assert.Equal(ticks, Count("Sound TimerSound Play TimerSoundClip"));
	}

	[Fact]
	public void EndlessModeSpawnsAWave () {
		PlayerPrefs.SetString("SceneName", "EMode");
		Load("MilitaryScene");
		Assert.Equal(" Do your best to survive as long\nas you can!", Text("LevelDetailPauseTxt"));
		Assert.False(Shows("TimerImage"));
		Assert.False(Shows("GunBulletImage"));
		// The wave is the children of EnemiesIns; Instantiate names each copy after its source
		// plus (Clone), so six distinct names mean six different sources.
		GameObject[] wave = Engine.Objects.Where(o => o.transform.parent == Obj("EnemiesIns").transform).ToArray();
		Assert.Equal(6, wave.Length);
		Assert.All(wave, e => Assert.True(e.activeInHierarchy && e.name.EndsWith("(Clone)")));
		Assert.Equal(6, wave.Select(e => e.name).Distinct().Count());
		Assert.Equal(6, Game.EnemyCount.maxValue);
		Assert.Equal(6, Game.EnemyCount.value);
	}

	[Fact]
	public void PauseAndResume () {
		PlayerPrefs.SetInt("music", 1);
		Level(0, 0, false);
		UI.Pause();
		Assert.False(Shows("PausePanel"));
		Game.ObjectiveBtnController("Start");
		Wait(0.5f);
		UI.Pause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("PausePanel"));
		Assert.False(Shows("GamePlayCanvas"));
		Assert.Equal("Ad Heyzap Interstitial Show", LastAd());
		// Musix already played once from SoundController.Start because music is 1, so the Play
		// after Resume makes the count 2.
		Assert.Equal(1, Count("Sound Musix Stop MusixClip"));
		Assert.False(Obj("TimerSound").GetComponent<AudioSource>().enabled);
		Assert.False(Obj("Player").GetComponent<FPSInputController>().enabled);
		Assert.False(Obj("Player").GetComponent<FPSController>().enabled);
		string timer = Text("Timer");
		// Two seconds of waiting leave the timer unchanged while timeScale is 0.
		Wait(2);
		Assert.Equal(timer, Text("Timer"));

		UI.Resume();
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shows("PausePanel"));
		Assert.True(Shows("GamePlayCanvas"));
		Assert.Equal(2, Count("Sound Musix Play MusixClip"));
		Assert.True(Obj("TimerSound").GetComponent<AudioSource>().enabled);
		Assert.True(Obj("Player").GetComponent<FPSInputController>().enabled);
		Assert.True(Obj("Player").GetComponent<FPSController>().enabled);
		Wait(2);
		Assert.NotEqual(timer, Text("Timer"));
	}

	[Fact]
	public void RestartLoadsTheLevelAgain () {
		PlayerPrefs.SetString("SceneName", "SMode");
		Load("DesertScene");
		GameObject manager = Obj("GameManager");
		UI.Restart();
		Frame();
		Assert.Equal("DesertScene", Engine.Scene);
		// Load destroys every object and runs the builder again, so the GameManager found now is a
		// new object.
		Assert.NotSame(manager, Obj("GameManager"));
	}

	[Fact]
	public void EndPanelButtons () {
		foreach (string button in new[] { "GOBack", "Exit", "NextLevel" })
		{
			Level(0, 0);
			UI.GB_E_NL(button);
			Frame();
			Assert.Equal("LevelSelection", Engine.Scene);
		}
		// In endless mode the same buttons lead to MainMenu instead of LevelSelection.
		PlayerPrefs.SetString("SceneName", "EMode");
		foreach (string button in new[] { "GOBack", "Exit" })
		{
			Load("DesertScene");
			UI.GB_E_NL(button);
			Frame();
			Assert.Equal("MainMenu", Engine.Scene);
		}
	}

	[Fact]
	public void HealthBoostAndItsCooldown () {
		// IsReady returns this flag, so the boost goes through the rewarded video.
		Advertisement.Ready = true;
		Level(0, 0);
		Health.HP = 50;
		UI.HealthSlider();
		Frame();
		Assert.Equal("Ad UnityAds Show rewardedVideoZone", LastAd());
		// 50 plus the boost gives 58; the slider does not clamp it because Scenes set its maxValue
		// to 100.
		Assert.Equal(58, Health.HP);
		Assert.Equal(58, UI.PlayerHP_Slider.value);
		Assert.False(Pressable("btnHealth"));
		UI.Pause();
		// Paused time does not count toward the cooldown: after 40 s paused and 29 s running the
		// button is still off, and 1.1 s more turns it on.
		Wait(40);
		Assert.False(Pressable("btnHealth"));
		UI.Resume();
		Wait(29);
		Assert.False(Pressable("btnHealth"));
		Wait(1.1f);
		Assert.True(Pressable("btnHealth"));
	}

	[Fact]
	public void AmmoRefillsAndStops () {
		Level(0, 0);
		Wait(0.2f);
		// The text reads reserve/magazine, starting from ClipSize 9 and Clip 3 set in Scenes.
		Assert.Equal(" 9/3", Text("BulletsText"));
		Gun gun = Obj("Player").GetComponent<Gun>();
		gun.Clip = 0;
		WaitFor(() => gun.Clip != 0, 1);
		Assert.Equal(" 9/0", Text("BulletsText"));
		Assert.Equal(6, gun.ClipSize);
		Assert.Equal(3, gun.Clip);
		WaitFor(() => Text("BulletsText") != " 9/0", 1);
		// Emptying the magazine moves 3 rounds out of the reserve, 9 down to 6, and the text
		// follows a little later.
		Assert.Equal(" 6/3", Text("BulletsText"));
		gun.ClipSize = 0;
		gun.Clip = 0;
		Wait(0.3f);
		// With both at 0 nothing refills, and BulletsCheck is set.
		Assert.True(UI.BulletsCheck);
		Assert.Equal(" 0/0", Text("BulletsText"));
		Assert.Equal(0, gun.Clip);
	}

	[Fact]
	public void StoreFromGameplay () {
		Level(0, 0);
		UI.Store();
		Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Back"));
		Assert.Equal("GunStore", Engine.Scene);
	}

	[Fact]
	public void SoundsPlayOnlyWhenSoundIsOne () {
		Level(0, 0, false);
		Wait(4);
		Game.ObjectiveBtnController("Start");
		Health.HP = 0;
		Wait(3);
		// PlayerPrefs.GetInt reads 0 for the missing sound key, so not one Sound line is written.
		Assert.DoesNotContain("Sound ", Log);

		PlayerPrefs.SetInt("sound", 1);
		Level(0, 0, false);
		Wait(4);
		// With sound at 1, the typing effect plays more than twenty clicks in four seconds.
		Assert.True(Count("Sound GameManager PlayOneShot TypingsoundClip") > 20);
		Game.ObjectiveBtnController("Start");
		Assert.Equal(1, Count("Sound GameManager PlayOneShot BtnClickSoundClip"));
		Kill(2, 0);
		Wait(5);
		Assert.True(Count("Sound ScoringSound Play ScoringSoundClip") > 100);
		Load("MainMenu");
		Menu.MainMenuUIController("Close");
		Assert.Equal(1, Count("Sound MainMenuUIManager PlayOneShot BtnClickSoundClip"));
	}

	[Fact]
	public void HomeKeyClearsMainMenuLoading () {
		Load("MainMenu");
		Key(KeyCode.Home);
		Assert.Equal(0, PlayerPrefs.GetInt("MainMenuLoading"));
		PlayerPrefs.SetInt("MainMenuLoading", 1);
		Level(0, 0);
		Key(KeyCode.Home);
		Assert.Equal(0, PlayerPrefs.GetInt("MainMenuLoading"));
	}

	[Fact]
	public void EnemySounds () {
		PlayerPrefs.SetInt("sound", 1);
		Level(0, 0, false);
		foreach (string enemy in new[] { "EnemyDie", "EnemyFire" })
		{
			// SetActive from inactive runs OnEnable at once; EnemyFire plays on each of its two
			// activations, EnemyDie only once.
			Obj(enemy).SetActive(true);
			Frame();
			Obj(enemy).SetActive(false);
			Obj(enemy).SetActive(true);
			Frame();
		}
		Assert.Equal(1, Count("Sound EnemyDie Play EnemyDieClip"));
		Assert.Equal(2, Count("Sound EnemyFire Play EnemyFireClip"));
		PlayerPrefs.SetInt("sound", 0);
		Obj("EnemyFire").SetActive(false);
		Obj("EnemyFire").SetActive(true);
		// No Frame is needed because OnEnable ran inside SetActive, and with sound at 0 it played
		// nothing.
		Assert.Equal(2, Count("Sound EnemyFire Play EnemyFireClip"));
	}
}
