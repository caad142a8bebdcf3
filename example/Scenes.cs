/*
 * Builds each scene's objects in code when Engine.Load calls its builder. MainMenu wires the menu
 * script, and GamePlay wires the game, player, UI and sound scripts for all three level scenes.
 * Two scenes are empty but still get a build index. Everything set here exists before the next
 * frame's Start calls, and Wire fills each public reference still null with a fresh placeholder
 * object, so scripts always find something to switch on and off.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scenes that Unity would load, with blank placeholders for the art, and
/// registers them in build order.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Registration order sets the build indices used by Application.LoadLevel(int) and
	/// loadedLevel: MainMenu 0, LevelSelection 1, GunStore 2, then the three level scenes 3 to 5.
	/// </summary>
	public static void Register () {
		Engine.Register("MainMenu", MainMenu);
		Engine.Register("LevelSelection", () => {});
		Engine.Register("GunStore", () => {});
		Engine.Register("MegaCitySceneWithNewBuildings", GamePlay);
		Engine.Register("MilitaryScene", GamePlay);
		Engine.Register("DesertScene", GamePlay);
	}

	static GameObject Make (string name, bool active = true, GameObject parent = null) {
		GameObject obj = new GameObject(name);
		obj.SetActive(active);
		if (parent != null)
		{
			obj.transform.parent = parent.transform;
		}
		return obj;
	}

	static T Make<T> (string name, GameObject parent = null) where T : Component {
		return Make(name, true, parent).AddComponent<T>();
	}

	static AudioSource Sound (string name, bool active = true) {
		AudioSource source = Make(name, active).AddComponent<AudioSource>();
		// The clip is named after the object so that log lines read, for example, "Sound
		// TimerSound Play TimerSoundClip"; without a clip, Play would throw on clip.name.
		source.clip = new AudioClip { name = name + "Clip" };
		return source;
	}

	// Every field still empty gets an object of the field's name with the component it holds.
	static void Wire (MonoBehaviour script) {
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Fields already set are kept, so explicit assignments must come before Wire, and
			// EnemiesIns is skipped as well; array fields match none of the branches below, which
			// is why Arr_Enemies is built by hand.
			if (field.GetValue(script) != null || field.Name == "EnemiesIns")
			{
				continue;
			}
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, Make(field.Name));
			}
			else if (field.FieldType == typeof(AudioSource))
			{
				field.SetValue(script, Sound(field.Name));
			}
			else if (typeof(Component).IsAssignableFrom(field.FieldType))
			{
				field.SetValue(script, Make(field.Name).AddComponent(field.FieldType));
			}
		}
	}

	static void MainMenu () {
		GameObject manager = Make("MainMenuUIManager");
		MainMenuUIManagerScript menu = manager.AddComponent<MainMenuUIManagerScript>();
		manager.AddComponent<AudioSource>();
		menu.MainMenuPanel = Make("MainMenuPanel");
		menu.LoadingImage = Make("LoadingImage", false);
		menu.LoadingSlider = Make<Slider>("LoadingSlider", menu.LoadingImage);
		menu.LoadingSlider.maxValue = 4;
		menu.SettingPannel = Make("SettingPanel", false);
		menu.HelpPannel = Make("HelpPanel", false);
		menu.HelpImageSwipe = new GameObject[] {
			Make("HelpImage1", true, menu.HelpPannel), Make("HelpImage2", false, menu.HelpPannel), Make("HelpImage3", false, menu.HelpPannel)
		};
		menu.HNextButton = Make("HNextButton", true, menu.HelpPannel);
		menu.HPrevButton = Make("HPrevButton", true, menu.HelpPannel);
		menu.ExitMenu = Make("ExitMenu", false);
		menu.BtnExitYes = Make<Button>("BtnExitYes", menu.ExitMenu);
		menu.BtnExitNo = Make<Button>("BtnExitNo", menu.ExitMenu);
		menu.totalCashText = Make<Text>("TotalCashText");
		menu.BtnClickSound = Sound("BtnClickSound");
	}

	static void GamePlay () {
		// Prefabs stays inactive, so GameObject.Find cannot see PlayerDeadObj, while Instantiate
		// copies its activeSelf of true and puts the clone at the root, where Find does see it.
		GameObject prefabs = Make("Prefabs", false);
		GameObject manager = Make("GameManager");
		GameManagerScript game = manager.AddComponent<GameManagerScript>();
		manager.AddComponent<AudioSource>();
		game.DieCam = Make("PlayerDeadObj", true, prefabs);
		game.Arr_Enemies = new GameObject[10];
		for (int i = 0; i < game.Arr_Enemies.Length; i++)
		{
			game.Arr_Enemies[i] = Make("Enemy" + i, false);
		}
		game.ObjectivePanel = Make("ObjectivePanel");
		game.GameOverPannel = Make("LevelFailedPanel", false);
		game.LevelCompletePannel = Make("LevelCompletedPanel", false);
		game.GamePlayCanvas = Make("GamePlayCanvas");
		game.SummaryPanel = Make("SummaryPanel", false);
		game.HeadShotPopupImage = Make("HeadShotPopupImage", false);
		game.BodyShotPopupImage = Make("BodyShotPopupImage", false);
		Wire(game);

		GameObject player = Make("Player");
		player.tag = "Gun";
		Gun gun = player.AddComponent<Gun>();
		gun.ClipSize = 9;
		gun.Clip = 3;
		player.AddComponent<DamageManagerS>().HP = 100;
		player.AddComponent<FPSInputController>();
		player.AddComponent<FPSController>();

		GameObject uiManager = Make("GamePlayUIManager");
		GamePlay_UIScript ui = uiManager.AddComponent<GamePlay_UIScript>();
		uiManager.AddComponent<AudioSource>();
		ui.PausePannel = Make("PausePanel", false);
		ui.GamePlayCanvas = game.GamePlayCanvas;
		Wire(ui);
		// Without this, the Slider's default maxValue of 1 would clamp any HP, for example 58,
		// down to 1.
		ui.PlayerHP_Slider.maxValue = 100;

		GameObject music = Make("SoundController");
		music.AddComponent<SoundController>().Musix = Sound("Musix");
		// Both start inactive, so their behaviours get OnEnable only when a script or test
		// activates them.
		Sound("EnemyFire", false).gameObject.AddComponent<EnemyfireSound>();
		Sound("EnemyDie", false).gameObject.AddComponent<EnemyDieSound>();
	}
}
