/*
 * Shared base for the gameplay tests: its constructor resets the static engine, ad and preference
 * state and redirects the console, and its helpers find scene objects, step the engine frame by
 * frame and read back the logged lines. Tests run one at a time because all of this state is
 * static and shared.
 */
using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh session: empty PlayerPrefs, no ad ready, time running and the
/// example's scenes; it then drives the engine stand-in as the example does.
/// </summary>
public abstract class Session {

	/// <summary>
	/// One frame lasts 1/60 s, so Wait(0.5f) runs 30 frames.
	/// </summary>
	const float Step = 1f / 60;
	/// <summary>
	/// The stubs write sounds and ads to the console, and Count and LastAd read those lines back
	/// from here.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	protected Session () {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.Quitting = false;
		// These flags are static, so they would otherwise carry over from the previous test.
		Advertisement.Ready = HZVideoAd.Available = HZInterstitialAd.Available = Chartboost.Cached = AppLovin.Preloaded = false;
		Scenes.Register();
		Console.SetOut(output);
	}

	protected static GameManagerScript Game { get { return Obj("GameManager").GetComponent<GameManagerScript>(); } }
	protected static GamePlay_UIScript UI { get { return Obj("GamePlayUIManager").GetComponent<GamePlay_UIScript>(); } }
	protected static MainMenuUIManagerScript Menu { get { return Obj("MainMenuUIManager").GetComponent<MainMenuUIManagerScript>(); } }
	protected static DamageManagerS Health { get { return Obj("Player").GetComponent<DamageManagerS>(); } }

	/// <summary>
	/// This also finds inactive objects, unlike GameObject.Find, and throws if no object has that
	/// name.
	/// </summary>
	protected static GameObject Obj (string name) {
		return Engine.Objects.First(o => o.name == name);
	}

	protected static bool Shows (string name) {
		return Obj(name).activeInHierarchy;
	}

	protected static string Text (string name) {
		return Obj(name).GetComponent<Text>().text;
	}

	protected static bool Pressable (string name) {
		return Obj(name).GetComponent<Button>().interactable;
	}

	protected string Log { get { return output.ToString(); } }

	protected int Count (string line) {
		// Whole trimmed lines are compared, so an ad shown with a null placement matches "Ad
		// UnityAds Show".
		return Log.Split('\n').Count(l => l.Trim() == line);
	}

	protected string LastAd () {
		// This returns null if no ad has been shown yet.
		return Log.Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.StartsWith("Ad ") && l.Contains(" Show"));
	}

	protected void Load (string scene) {
		Engine.Load(scene);
		// One frame runs so that the new scene's behaviours get Start.
		Engine.Frame(Step);
	}

	protected void Frame () {
		Engine.Frame(Step);
	}

	protected void Wait (float seconds) {
		// The count is rounded: 1 s is 60 frames, and under half a frame is none.
		for (int i = 0; i < Math.Round(seconds / Step); i++)
		{
			Engine.Frame(Step);
		}
	}

	protected void WaitFor (Func<bool> done, float most = 40) {
		// The condition is checked before each frame, and the loop gives up after most seconds
		// (2400 frames by default).
		for (int i = 0; i < most / Step && !done(); i++)
		{
			Engine.Frame(Step);
		}
	}

	protected void Key (KeyCode key, int frames = 1) {
		Engine.Keys.Add(key);
		// The key is held for that many frames, then every key is released.
		Wait(frames * Step);
		Engine.Keys.Clear();
	}

	// A story level of the first gameplay scene, with Start pressed unless asked not to.
	protected void Level (int scene, int level, bool start = true) {
		PlayerPrefs.SetString("SceneName", "SMode");
		PlayerPrefs.SetInt("SceneNumber", scene);
		PlayerPrefs.SetInt("LevelNumber", level);
		Load("MegaCitySceneWithNewBuildings");
		if (start)
		{
			Game.ObjectiveBtnController("Start");
		}
	}

	// What the enemy scripts report: the shot counts, the kills, then the slider.
	protected void Kill (int heads, int bodies) {
		Game.headShotCount = heads;
		Game.bodyShotCount = bodies;
		Game.kill_Count = heads + bodies;
		Game.EnemyCountSlider();
		Frame();
	}
}
