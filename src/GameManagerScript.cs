/*
 * Runs one level from briefing to result. Start reads the saved scene name, scene number and level
 * number from PlayerPrefs and uses them to pick a time limit, kill target, level cash and
 * head-shot minimum. It activates that many enemies chosen through a random permutation and types
 * the objective onto the briefing panel. Pressing Start through ObjectiveBtnController unlocks
 * input and sets GameStart; from then on Update counts the clock down for "SMode", while for
 * "EMode" it spawns a wave of enemy clones. Update ends an "SMode" level on time-out, on death or
 * when kill_Count reaches killEnemy, banks cash to PlayerPrefs and unlocks the next level or scene
 * on a win. Each ending runs a delayed coroutine that shows the summary, starts counters that tick
 * in real time, tries an ad and then sets Time.timeScale to 0, which Start sets back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using Heyzap;

/// <summary>
/// Needs an AudioSource on the same GameObject, because the typing, click, shout and death sounds
/// play through GetComponent&lt;AudioSource&gt;().PlayOneShot. It also expects scene objects named
/// Player, SoundController and GamePlayUIManager for the lookups in Start.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
	/// <summary>
	/// Prefab spawned at PlayerDiePosition on death. DieCamDestroy finds its clone by the name
	/// "PlayerDeadObj(Clone)", so the clone is removed only if the prefab has that name.
	/// </summary>
	public GameObject DieCam;
	public GameObject PlayerDiePosition;
	/// <summary>
	/// Scene enemies, inactive until chosen. "SMode" activates killEnemy of them by permutation
	/// index and "EMode" clones six, so the array needs at least as many entries as the largest
	/// kill target in use, which is 10, and at least six for "EMode".
	/// </summary>
	public GameObject [] Arr_Enemies;
	/// <summary>
	/// Clones of the current "EMode" wave, copied out of EnemiesInstentiate once the wave is
	/// spawned.
	/// </summary>
	public GameObject [] Arr_EnemyIns;
	public GameObject GameOverPannel;
	public GameObject GamePlayCanvas;
	public GameObject ObjectivePanel;
	public GameObject LevelCompletePannel;
	public GameObject SummaryPanel;
	public GameObject HeadShotPopupImage;
	public GameObject BodyShotPopupImage;
	public GameObject btnStartGame;
	public GameObject btnUpgradeGun;
	public GameObject GunView;
	public GameObject EnemyInitiatePoint;
	public GameObject AsActionCam;
	public GameObject TimerImage;
	public GameObject GunBulletImage;
	
	/// <summary>
	/// Untyped list that collects each "EMode" clone as it is made; it is cleared before every
	/// wave.
	/// </summary>
	public ArrayList EnemiesInstentiate;
	
	public Button btnGoBack;
	public Button btnGoBackSecnd;
	public Button btnNextLevel;
	public Button btnRetry;
	public Button btnRetrySecnd;
	public Button btnStart;

	/// <summary>
	/// Seconds left in an "SMode" level. Each level branch in Start sets it, and Update lowers it
	/// by Time.deltaTime once play has started.
	/// </summary>
	public float GameTime;	
	/// <summary>
	/// Whole minutes and seconds derived from GameTime, used first for the objective text and then
	/// for the on-screen clock.
	/// </summary>
	public float minutes;
    public float seconds;
    public float miliseconds;
    /// <summary>
    /// Set when a level ends so that Update stops counting GameTime down.
    /// </summary>
    public bool timestop = false;
	
    /// <summary>
    /// One-way end flags. The time-out and win checks in Update test both of them, while the death
    /// check tests levelFailed only.
    /// </summary>
    bool levelFailed;
    bool levelCompleted;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it.
	/// </summary>
	public static bool UpgradeGunClick;
	/// <summary>
	/// While either flag is true, Update starts the matching popup coroutine every frame, and that
	/// coroutine clears the flag after one second.
	/// </summary>
	public bool HSKBoolImage = false;
	public bool BSKBoolImage = false;
	/// <summary>
	/// Becomes true when the Start button is pressed; the "SMode" clock runs only while it is true.
	/// </summary>
	public bool GameStart = false;
	/// <summary>
	/// One-shot guard that starts the closing tick sound once per level.
	/// </summary>
	public bool GameEndTimer = false;
	
	/// <summary>
	/// Static request flag. When it is true, Update plays the enemy shout once and clears it; Start
	/// also clears it so a request left from an earlier load is dropped.
	/// </summary>
	public static bool isShouting = false;
	
	/// <summary>
	/// Briefing strings built in Start and typed out by TypeText. StngMinHS stays empty for levels
	/// that never set it, and an empty string types nothing.
	/// </summary>
	public string StngObjective = "";
	public string StngLevelCash = "";
	public string StngMinHS = "";
	public string StrngHSGamePlay = "";
	public string StrngTagLine = "";
	/// <summary>
	/// Kill target in "SMode" and also the number of enemies activated, so a level is won by
	/// killing every active enemy.
	/// </summary>
	public int killEnemy = 0;
	/// <summary>
	/// Holds the last permutation entry used when scenes 1 to 3 activate enemies.
	/// </summary>
	public int enemyIndex;
	/// <summary>
	/// Kills made this level, compared with killEnemy in Update. In "EMode" it is reset to 0 each
	/// time a wave spawns.
	/// </summary>
	public int kill_Count =0;
	
	/// <summary>
	/// Hit tallies that drive the payout, the head-shot objective and the summary counters.
	/// </summary>
	public int headShotCount;
	public int bodyShotCount;
	/// <summary>
	/// Head shots needed for a finished kill target to count as a win. Branches that do not assign
	/// it leave the value it already had.
	/// </summary>
	public int MinHeadShot;
	
	/// <summary>
	/// Cash banked at the end of a level and counted up on screen by CashTimeDelay.
	/// </summary>
	public int totalCash;
	public int levelCash;
	/// <summary>
	/// Per-hit rewards that Start fixes at 20 for a head shot and 10 for a body shot.
	/// </summary>
	public int headShotCash;
	public int bodyShotCash;	
	
	/// <summary>
	/// Summary breakdown of head-shot cash, body-shot cash and their sum, filled in when a level
	/// ends.
	/// </summary>
	public int HeadSAmount ;
	public int BodySAmount ;
	public int TotalHBSAmount;

	/// <summary>
	/// Kills shown on the summary, computed as head shots plus body shots rather than taken from
	/// kill_Count.
	/// </summary>
	public int totalKilled;
	/// <summary>
	/// Number of the first gun, from 1 to 8, whose BuyGun_ key reads 0. It stays 0 when all eight
	/// keys read nonzero.
	/// </summary>
	int gunLockIndex;
	
	public Text Timer;
	public Text HSA_Text;
	public Text BSA_Text;
	public Text TBHSA_Text;
	public Text LC_Text;
	public Text TK_Text;
	public Text HSK_Text;
	public Text BSK_Text;
	public Text CE_Text;
	public Text EC_Text;
	public Text HSGamePlay_Text;
	public Text ReasonText;
	public Text LevelDetail;
	public Text LevelDetailPauseTxt;
	public Text LevelCashText;
	public Text MinHeadShotText;
	public Text MinHeadShotPauseTxt;
	public Text UpgradeGunText;
	public Text TagLineText;
	/// <summary>
	/// Remaining-enemy bar. It is set to the kill target in Start, or to the wave size in "EMode",
	/// and lowered by one on each EnemyCountSlider call.
	/// </summary>
	public Slider EnemyCount;
	/// <summary>
	/// Permutation of 0 to Arr_Enemies.Length-1 from DecimalRandomGenerate. Its leading entries
	/// pick which enemies are used.
	/// </summary>
	public int[] randomNumbers;

	public AudioSource Typingsound;
	public AudioSource ScoringSound;
	public AudioSource BtnClickSound;
	public AudioSource EnemyShoutSound;
	public AudioSource TimerSound;
	public AudioSource PlayerDeathSound;

	/// <summary>
	/// Components cached by object name in Start.
	/// </summary>
	GamePlay_UIScript GunBulletHandling;	
	DamageManagerS PlayerHealth;
	Gun GunManager;
	AIScript AIScript;
	SoundController SoundController;
	/// <summary>
	/// Empty parent object created in Start to hold the "EMode" clones.
	/// </summary>
	public GameObject EnemiesIns;
	/// <summary>
	/// Set once an "EMode" wave has spawned, which keeps the spawn branch in Update from running
	/// again until the flag is cleared.
	/// </summary>
	public bool EModeEnemy;
	
	// Use this for initialization
	void Start () 
	{		
		// Both end-of-level coroutines leave the time scale at 0, so it is set back to 1 here.
		Time.timeScale = 1;
		// The ad providers are initialised and preloaded at level start; the end-of-level
		// coroutines later show whichever one is ready.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
			GoogleMobileAdsDemoScript.instance.RequestInterstitial();
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.Fetch();
		AppLovin.PreloadInterstitial ();
		// Checks BuyGun_1 through BuyGun_8 and stops at the first that reads 0, which is also what
		// PlayerPrefs returns for a missing key. With guns 1 and 2 bought and gun 3 not,
		// gunLockIndex becomes 3.
		if(PlayerPrefs.GetInt("BuyGun_1") == 0)
        {
            gunLockIndex = 1;
        } else if (PlayerPrefs.GetInt("BuyGun_2") == 0)
        {
            gunLockIndex = 2;
        }
		else if (PlayerPrefs.GetInt("BuyGun_3") == 0)
		{
			gunLockIndex = 3;
		}
		else if (PlayerPrefs.GetInt("BuyGun_4") == 0)
		{
			gunLockIndex = 4;
		}
		else if (PlayerPrefs.GetInt("BuyGun_5") == 0)
		{
			gunLockIndex = 5;
		}
		else if (PlayerPrefs.GetInt("BuyGun_6") == 0)
		{
			gunLockIndex = 6;
		}
		else if (PlayerPrefs.GetInt("BuyGun_7") == 0)
		{
			gunLockIndex = 7;
		}
		else if (PlayerPrefs.GetInt("BuyGun_8") == 0)
		{
			gunLockIndex = 8;
		}
		// Per-level state is reset here; the static flags would otherwise carry their values over
		// from the previous load.
		GameEndTimer = false;
		isShouting = false;
		EnemiesInstentiate = new ArrayList();
		// Each load creates a new parent object for the "EMode" clones.
		EnemiesIns = new GameObject("EnemiesIns");
		EModeEnemy = false;
		// The gun view stays hidden until the Start button is pressed.
		GunView.SetActive(false);
		UpgradeGunClick = false;
		// These lookups need scene objects named SoundController, Player and GamePlayUIManager
		// that carry the listed components. GameObject.Find returns null when no such object is
		// found, and the chained GetComponent call then throws.
		SoundController = GameObject.Find("SoundController").GetComponent<SoundController>();
		GunManager =  GameObject.Find("Player").GetComponent<Gun>();
		GunBulletHandling = GameObject.Find("GamePlayUIManager").GetComponent<GamePlay_UIScript>();
		PlayerHealth =  GameObject.Find("Player").GetComponent<DamageManagerS>();
		HSKBoolImage = false;
		BSKBoolImage = false;
		// Fixed hit rewards used in every payout formula in Update.
		bodyShotCash = 10;
		headShotCash = 20;
		
	kill_Count=0;
	totalCash=0;
	GameStart =false;
	levelFailed= false;
	levelCompleted = false;		
	// Shows the briefing and disables movement input; ObjectiveBtnController reverses both when
	// Start is pressed.
	ObjectivePanel.SetActive(true);
	GamePlayCanvas.SetActive(false);
	GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
	timestop = false;
	
	// "SMode" picks its level by SceneNumber and LevelNumber. A scene outside 0 to 3, or a level
	// outside 0 to 14, matches no branch; GameTime, killEnemy and the strings then keep their
	// earlier values and no enemy is activated.
	if(PlayerPrefs.GetString("SceneName")=="SMode")
	{
	if(PlayerPrefs.GetInt("SceneNumber")==0)	
		{
			
		// GameTime 60 gives minutes 1 and seconds 0, so the objective reads "Kill 2 enemies in 1
		// Min.".
		if (PlayerPrefs.GetInt("LevelNumber") ==0)
		{
				
				GameTime = 60;
				killEnemy = 2;
				levelCash = 80;
				MinHeadShot = 0;
				minutes = Mathf.Floor(GameTime / 60);
           		seconds = Mathf.Floor(GameTime % 60);
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StrngTagLine = "The City Needs You";
				// Every scene activates distinct enemies through the permutation, so exactly
				// killEnemy become active.
				DecimalRandomGenerate(Arr_Enemies.Length);
				for (int k =0; k < killEnemy; k++)
				{
					Arr_Enemies[randomNumbers[k]].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==1)
		{
			GameTime = 60;
			killEnemy = 2;
			levelCash = 100;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StrngTagLine = "Its Time !";
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
			}	
		else if (PlayerPrefs.GetInt("LevelNumber") ==2)
		{
			GameTime = 60;
			killEnemy = 3;
			levelCash = 100;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Let's check how skilled You are !";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}		
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==3)
		{
			GameTime = 60;
			killEnemy = 3;
			levelCash = 120;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Hit on the Right Target!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==4)
		{
			GameTime = 60;
			killEnemy = 3;
			levelCash = 140;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StrngTagLine = "Time to prove your skills !";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==5)
		{
			// GameTime 70 gives minutes 1 and seconds 10, and this objective prints both parts:
			// "Kill 4 enemies in 1 Min 10 sec.".
			GameTime = 70;
			killEnemy = 4;
			levelCash = 160;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "More HeadShots, More Cash";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+" sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==6)
		{
			GameTime = 70;
			killEnemy = 4;
			levelCash = 200;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Feel like a Real Sniper!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==7)
		{
			GameTime = 80;
			killEnemy = 5;
			levelCash = 250;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==8)
		{
			GameTime = 90;
			killEnemy = 5;
			levelCash = 280;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==9)
		{
			GameTime = 90;
			killEnemy = 5;
			levelCash = 300;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==10)
		{
			GameTime = 100;
			killEnemy = 6;
			levelCash = 320;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==11)
		{
			GameTime = 120;
			killEnemy = 6;
			levelCash = 340;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}		
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==12)
		{
			GameTime = 120;
			killEnemy = 6;
			levelCash = 370;
			MinHeadShot = 4;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==13)
		{
			GameTime = 130;
			killEnemy = 8;
			levelCash = 400;
			MinHeadShot = 4;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==14)
		{
			// Ten enemies are activated here, so Arr_Enemies must hold at least ten entries or
			// randomNumbers[k] runs past the end of the permutation.
			GameTime = 150;
			killEnemy = 10;
			levelCash = 420;
			MinHeadShot = 5;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k < killEnemy; k++)
			{
				Arr_Enemies[randomNumbers[k]].SetActive (true);
			}		
		}
		}
		// Scenes 1 to 3 take their enemies from this permutation.
		DecimalRandomGenerate(Arr_Enemies.Length);
		if(PlayerPrefs.GetInt("SceneNumber")==1)	
		{
		if (PlayerPrefs.GetInt("LevelNumber") ==0)
		{
			
				// This objective prints GameTime as seconds, giving "Kill 1 enemies in 60 Sec ".
				GameTime = 60;
				killEnemy = 1;
				levelCash = 200;
				MinHeadShot = 0;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Its Time to Show!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " Sec ";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				
			for (int k =0; k < killEnemy; k++)
			{
				// Takes the leading entries of the permutation drawn before the scene branches.
				// With five enemies and randomNumbers [3, 0, 4, 1, 2], killEnemy 2 activates
				// enemies 3 and 0.
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==1)
		{			
			GameTime = 60;
			killEnemy = 2;
			levelCash = 220;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Time to prove your skills !";
			StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
		for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==2)
		{
			GameTime = 60;
			killEnemy = 2;
			levelCash = 220;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Need your shooting skills !";
			StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==3)
		{
			GameTime = 60;
			killEnemy = 3;
			levelCash = 240;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Do or Die";
			// GameTime 60 has minutes 1 and seconds 0, so this objective reads "Kill 3 enemies in
			// 1 Min 0 sec.".
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==4)
		{
			GameTime = 60;
			killEnemy = 4;
			levelCash = 250;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Yes! You can do it";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==5)
		{
			GameTime = 60;
			killEnemy = 4;
			levelCash = 300;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Be the Best";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==6)
		{
			GameTime = 70;
			killEnemy = 4;
			levelCash = 350;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Nothing is Impossible!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min ";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}		
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==7)
		{
			GameTime = 80;
			killEnemy = 5;
			levelCash = 380;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}	
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==8)
		{
			GameTime = 90;
			killEnemy = 5;
			levelCash = 380;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==9)
		{
			GameTime = 90;
			killEnemy = 5;
			levelCash = 380;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==10)
		{
			GameTime = 100;
			killEnemy = 6;
			levelCash = 380;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==11)
		{
			GameTime = 110;
			killEnemy = 6;
			levelCash = 380;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==12)
		{
			GameTime = 120;
			killEnemy = 6;
			levelCash = 380;
			MinHeadShot = 3;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
	else if (PlayerPrefs.GetInt("LevelNumber") ==13)
	{
		GameTime = 130;
		killEnemy = 8;
		levelCash = 380;
		MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
        seconds = Mathf.Floor(GameTime % 60);
		StrngTagLine = "Now is the Time";
		StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
		StngLevelCash = "Level Cash: $ "+ levelCash;
		StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
		for (int k =0; k < killEnemy; k++)
		{
			enemyIndex = randomNumbers[k];
			Arr_Enemies[enemyIndex].SetActive (true);
		}
	}
	else if (PlayerPrefs.GetInt("LevelNumber") ==14)
	{
		GameTime = 150;
		killEnemy = 10;
		levelCash = 380;
		MinHeadShot = 5;
		minutes = Mathf.Floor(GameTime / 60);
        seconds = Mathf.Floor(GameTime % 60);
		StrngTagLine = "Now is the Time";
		StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
		StngLevelCash = "Level Cash: $ "+ levelCash;
		StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
		for (int k =0; k < killEnemy; k++)
		{
			enemyIndex = randomNumbers[k];
			Arr_Enemies[enemyIndex].SetActive (true);
		}
		}
		}
		
		if(PlayerPrefs.GetInt("SceneNumber")==2)	
		{
		if (PlayerPrefs.GetInt("LevelNumber") ==0)
		{
			
				// GameTime 50 gives minutes 0 and seconds 50, so printing seconds alone reads "50
				// sec.".
				GameTime = 50;
				killEnemy = 1;
				levelCash = 200;
				MinHeadShot = 0;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Need your shooting skills !";
				StngObjective = "Kill "+ killEnemy + " enemies in " +seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==1)
		{
			
			GameTime = 50;
			killEnemy = 1;
			levelCash = 250;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Feel like a Real Sniper!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			for (int k =0; k < killEnemy; k++)
			{
			enemyIndex = randomNumbers[k];
			Arr_Enemies[enemyIndex].SetActive (true);
			}
			
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==2)
		{
			GameTime = 50;
			killEnemy = 2;
			levelCash = 280;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "More HeadShots, More Cash";
			StngObjective = "Kill "+ killEnemy + " enemies in " +seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}	
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==3)
		{
			GameTime = 60;
			killEnemy = 2;
			levelCash = 300;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Time to prove your skills !";
			StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==4)
		{
			GameTime = 60;
			killEnemy = 3;
			levelCash = 320;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Now is the Time";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min";
			StngLevelCash = "Level Cash: $ "+ levelCash;
            for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==5)
		{
			GameTime = 80;
			killEnemy = 3;
			levelCash = 350;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Nothing is Impossible!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==6) 
			{
				GameTime = 80;
				killEnemy = 4;
				levelCash = 350;
				MinHeadShot = 1;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Hit on the Right Target!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==7)
			{
			GameTime = 80;
			killEnemy = 4;
			levelCash = 400;
			MinHeadShot = 2;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==8)
			{
			GameTime = 80;
			killEnemy = 5;
			levelCash = 400;
			MinHeadShot = 1;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==9)
			{
			GameTime = 90;
			killEnemy = 5;
			levelCash = 420;
			MinHeadShot = 2;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==10)
			{
			GameTime = 100;
			killEnemy = 5;
			levelCash = 440;
			MinHeadShot = 3;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==11)
			{
			GameTime = 120;
			killEnemy = 6;
			levelCash = 480;
			MinHeadShot = 2;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==12)
			{
			GameTime = 120;
			killEnemy = 6;
			levelCash = 500;
			MinHeadShot = 3;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==13)
			{
			GameTime = 130;
			killEnemy = 8;
			levelCash = 520;
			MinHeadShot = 4;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==14)
			{
			GameTime = 150;
			killEnemy = 10;
			levelCash = 550;
			MinHeadShot = 4;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Do Or Die!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
		}
		}
		
		if(PlayerPrefs.GetInt("SceneNumber")==3)	
		{
		if (PlayerPrefs.GetInt("LevelNumber") ==0)
		{
			
				GameTime = 60;
				killEnemy = 2;
				levelCash = 150;
				MinHeadShot = 0;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Begin!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " sec.";
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				StngLevelCash = "Level Cash: $ "+ levelCash;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==1)
		{	
			
				// GameTime 55 gives minutes 0 and seconds 55, which is what this objective prints.
				GameTime = 55;
				killEnemy = 2;
				levelCash = 200;
				MinHeadShot = 0;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Show Time!";
				StngObjective = "Kill "+ killEnemy + " enemies in " +seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==2)
		{			
			GameTime = 65;
			killEnemy = 2;
			levelCash = 250;
			MinHeadShot = 0;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Great Work, Go on!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
		for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==3)
		{
			GameTime = 70;
			killEnemy = 2;
			levelCash = 300;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Feel like a Real Sniper!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +GameTime+ " sec.";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==4)
		{
			GameTime = 70;
			killEnemy = 3;
			levelCash = 150;
			MinHeadShot = 1;
			minutes = Mathf.Floor(GameTime / 60);
            seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Feel like a Real Shooter!";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==5)
		{
			GameTime = 70;
			killEnemy = 3;
			levelCash = 150;
			MinHeadShot = 2;
			minutes = Mathf.Floor(GameTime / 60);
			seconds = Mathf.Floor(GameTime % 60);
			StrngTagLine = "Need your shooting skills !";
			StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min ";
			StngLevelCash = "Level Cash: $ "+ levelCash;
			StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
			for (int k =0; k < killEnemy; k++)
			{
				enemyIndex = randomNumbers[k];
				Arr_Enemies[enemyIndex].SetActive (true);
			}
		}
		else if (PlayerPrefs.GetInt("LevelNumber") ==6) 
			{
				GameTime = 80;
				killEnemy = 4;
				levelCash = 170;
				MinHeadShot = 1;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Now is the Time";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}			
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==7)
			{
				GameTime = 80;
				killEnemy = 4;
				levelCash = 200;
				MinHeadShot = 2;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==8)
			{
				GameTime = 100;
				killEnemy = 5;
				levelCash = 220;
				MinHeadShot = 1;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==9)
			{
				GameTime = 100;
				killEnemy = 5;
				levelCash = 250;
				MinHeadShot = 2;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==10)
			{
				GameTime = 100;
				killEnemy = 5;
				levelCash = 280;
				MinHeadShot = 3;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==11)
			{
				GameTime = 150;
				killEnemy = 6;
				levelCash = 300;
				MinHeadShot = 2;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==12)
			{
				GameTime = 170;
				killEnemy = 6;
				levelCash = 320;
				MinHeadShot = 3;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==13)
			{
				GameTime = 180;
				killEnemy = 8;
				levelCash = 350;
				MinHeadShot = 4;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
			}
		else if (PlayerPrefs.GetInt("LevelNumber") ==14)
			{
				// The longest level: 200 s gives minutes 3 and seconds 20, and it has the highest
				// head-shot minimum of any branch, at 6.
				GameTime = 200;
				killEnemy = 10;
				levelCash = 400;
				MinHeadShot = 6;
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime % 60);
				StrngTagLine = "Time to Clear the Garbage";
				StngObjective = "Kill "+ killEnemy + " enemies in " +minutes+ " Min "+seconds+ " sec.";
				StngLevelCash = "Level Cash: $ "+ levelCash;
				StngMinHS = "Minimum HeadShot: "+ MinHeadShot;
				for (int k =0; k < killEnemy; k++)
				{
					enemyIndex = randomNumbers[k];
					Arr_Enemies[enemyIndex].SetActive (true);
				}
		}
		}
		}
	// "EMode" sets only the objective text. It has no time limit, kill target or level cash, and
	// the timer and bullet images are hidden further down.
	if (PlayerPrefs.GetString("SceneName")=="EMode")
	{
		// The three "EMode" scenes share one objective apart from where the line break falls; any
		// other EMCurrentScene leaves the objective as it was.
		if (PlayerPrefs.GetInt("EMCurrentScene")==0)
		{
			StngObjective = " Do your best to survive as long\nas you can!";		
		}
		else if (PlayerPrefs.GetInt("EMCurrentScene")==1)
		{
			StngObjective = " Do your best to survive as long\nas you can!";	
		}
		else if (PlayerPrefs.GetInt("EMCurrentScene")==2)
		{
			StngObjective = " Do your best to survive as long as\nyou can!";
		}
	}
		
		// Must come after the level branches, because TypeText reads the strings they set.
		Txtdelay();
		// The pause-panel copies get the full text at once instead of being typed.
		TagLineText.text = StrngTagLine;
		LevelDetailPauseTxt.text = StngObjective;
		MinHeadShotPauseTxt.text = StngMinHS;


		if(PlayerPrefs.GetString("SceneName")=="SMode")
		{
			 // The bar starts full at the kill target; for a three-kill level it is at 3 and the
			 // label reads "0 / 3".
			 EnemyCount.maxValue = killEnemy;
			 EnemyCount.value = killEnemy;
			 EC_Text.text = kill_Count + " / " + EnemyCount.maxValue; 
		}
		if(PlayerPrefs.GetString("SceneName")=="EMode")
		{
			TimerImage.SetActive(false);
			 GunBulletImage.SetActive(false);
		}
}
	// Update is called once per frame
	void Update () 
	{
		// Plays the shout once and clears the flag, so several requests set in the same frame
		// produce a single shout.
		if(isShouting)
		{
			if(!isShouting)
			 return;
			 EnemyShoutControl();
			  isShouting = false;
		}
		// Holding Home runs the quit handler on every frame the key is down; that handler only
		// writes a PlayerPrefs value.
		if (Input.GetKey(KeyCode.Home))
        {
            OnApplicationQuit();
        }

		// The popup helpers start a new coroutine on each frame that their flag is still set.
		if(HSKBoolImage)
		{
			HeadShotImage();
		}

		if(BSKBoolImage)
		{
			BodyShotImage();
		}
		// The "SMode" clock runs only after Start is pressed and stops once a level ends.
		if(timestop == false && GameStart ==true && PlayerPrefs.GetString("SceneName")=="SMode")
		{
			GameTime -= Time.deltaTime;
			minutes = Mathf.Floor(GameTime / 60);
            // Seconds are what remains after whole minutes; GameTime 75.4 gives minutes 1 and
            // seconds 15, displayed as "01:15".
            seconds = Mathf.Floor(GameTime - minutes * 60);
			Timer.text = string.Format("{00:00}:{01:00}",minutes,seconds);
		}
		else if(PlayerPrefs.GetString("SceneName")=="EMode" && kill_Count%4==0 && !EModeEnemy)
		{
			if(EModeEnemy)
			{
				return;
			}
			EnemiesInstentiate.Clear();
			EModeEnemy =true;
			kill_Count =0;
			// A new permutation picks six distinct enemies, randomNumbers[0] through
			// randomNumbers[5], so Arr_Enemies needs at least six entries.
			DecimalRandomGenerate(Arr_Enemies.Length);
			for (int k =0; k <= 5; k++)
			{
				// Every clone is placed at EnemyInitiatePoint and parented under EnemiesIns.
				GameObject EnemiesInstanc = (GameObject)Instantiate(Arr_Enemies[randomNumbers[k]], EnemyInitiatePoint.transform.position, Quaternion.identity);
				EnemiesInstanc.gameObject.transform.parent = EnemiesIns.transform;
				EnemiesInstentiate.Add(EnemiesInstanc);
			}
			// The ArrayList is copied into a typed array so the clones can be activated in a loop
			// and counted for the bar.
			Arr_EnemyIns = new GameObject[EnemiesInstentiate.Count];
			EnemiesInstentiate.CopyTo(Arr_EnemyIns);
			foreach (GameObject go in Arr_EnemyIns)
			{
				go.SetActive(true);
			}
			// The bar is sized to the wave, which is 6 here.
			EnemyCount.maxValue = Arr_EnemyIns.Length;
			EnemyCount.value = Arr_EnemyIns.Length; 
		}
		// Time-out ends an "SMode" level once fewer than 0.5 s remain, before the clock reaches 0.
		if(GameTime<=0.5 && !levelFailed && !levelCompleted &&PlayerPrefs.GetString("SceneName")=="SMode" && PlayerHealth.HP >= 0)
		{
			// GameObject.Find sees only active objects. While any of these panels is showing, the
			// return skips the rest of Update for that frame, including the death and win checks.
			if(GameObject.Find ("LevelFailedPanel") ||GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel")|| GameObject.Find ("ObjectivePanel"))
			{
				return;
			}
            if(levelFailed)
			{
				return;
			}
			if(GameTime <=0.5)
			{
				ReasonText.text=" \' Time Out \' ";
			}
			
			// A failure pays per hit without level cash. Two head shots and one body shot bank
			// 2*20 + 1*10 = 50 into the saved Cash.
			totalCash= (headShotCash * headShotCount + bodyShotCash * bodyShotCount);
			HeadSAmount = headShotCash * headShotCount;
			BodySAmount = (bodyShotCash * bodyShotCount);
			TotalHBSAmount = HeadSAmount + BodySAmount;
			totalKilled = headShotCount + bodyShotCount;
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+totalCash);
			// With levelFailed set, this branch, the death branch and the win check do not run
			// again.
			levelFailed = true;
			timestop = true;
			// Music is stopped only when the music setting reads 1.
			if(PlayerPrefs.GetInt("music") ==1)
			{			
			   SoundController.Musix.Stop();
			}
			LF_Panel();
		}
		// Starts the tick sound once fewer than 11 s remain. GameEndTimer is set even when sound
		// is off, so turning sound on later in the level does not start the ticks.
		if (!GameEndTimer && GameTime <11 &&!levelFailed && !levelCompleted &&PlayerPrefs.GetString("SceneName")=="SMode")
		{
			if(PlayerPrefs.GetInt("sound") ==1)
			{
				TimerEnd();
			}
			GameEndTimer = true;
		}
		// Runs in both modes because it does not test SceneName. If HP is exactly 0 in the same
		// frame that time runs out, the time-out branch above runs first and sets levelFailed, so
		// this branch returns.
		if(PlayerHealth.HP <= 0 )
         {  
		 	 if(GameObject.Find ("LevelFailedPanel") ||GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel")|| GameObject.Find ("ObjectivePanel"))
			{
				return;
			}
            if(levelFailed)
			{
				return;
			}
			if(PlayerHealth.HP <= 0 )
			{
				// Invoke counts scaled time. The failure coroutine freezes time only after 2 + 3 =
				// 5 s, so the camera is removed at 2 s, before the freeze.
				Instantiate (DieCam,PlayerDiePosition.transform.position,Quaternion.identity);
			    Invoke("DieCamDestroy",2f);
			    ReasonText.text=" \' You Died \' ";
			}
			
            if(PlayerHealth.HP <= 0 )
			{
				if ( PlayerPrefs.GetInt("sound") == 1)
				{
				// The death sound plays through this object's AudioSource and only when the sound
				// setting reads 1.
				GetComponent<AudioSource>().PlayOneShot(PlayerDeathSound.clip);
				}
			}
			// Same per-hit payout as on time-out. In "EMode" this is the only path that banks
			// cash.
			totalCash= (headShotCash * headShotCount + bodyShotCash * bodyShotCount);
			HeadSAmount = headShotCash * headShotCount;
			BodySAmount = (bodyShotCash * bodyShotCount);
			TotalHBSAmount = HeadSAmount + BodySAmount;
			totalKilled = headShotCount + bodyShotCount;
			PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+totalCash);
			levelFailed = true;
			timestop = true;
			if(PlayerPrefs.GetInt("music") ==1)
			{			
			   SoundController.Musix.Stop();
			}
			// Hides the gun view before the failure panel appears.
			GunView.SetActive(false);
			LF_Panel();
         }
 		// The win check compares kill_Count to killEnemy with equality, so it relies on kills
 		// being counted one at a time. levelFailed keeps a kill made after a time-out or death,
 		// before its panel shows, from counting as a win.
 		if(!levelCompleted && !levelFailed && kill_Count == killEnemy && PlayerHealth.HP >= 0 && PlayerPrefs.GetString("SceneName")=="SMode" && GameTime >= 0.1 )
        {
			   if(GameObject.Find ("LevelFailedPanel") ||GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel")|| GameObject.Find ("ObjectivePanel"))
			   {
				   return;
			   }
               if(levelCompleted)
			     {
				   return;
			     }
                     // levelCompleted is set before the head-shot test, so a finished kill target
                     // that misses the minimum still ends the level and is never checked again.
                     levelCompleted = true;
                     timestop = true;
                    // The next level is unlocked only when the head-shot minimum is met.
                    if(headShotCount >= MinHeadShot)
				   {int index = PlayerPrefs.GetInt("LevelNumber")+1;
			       // The key joins the scene number with the next level number; winning scene 1
			       // level 3 writes 1 to "1_LevelLock_4".
			       PlayerPrefs.SetInt(PlayerPrefs.GetInt("SceneNumber")+"_LevelLock_"+index,1);
				   // Finishing level 11 or higher also unlocks the next scene; winning scene 0
				   // level 12 writes 1 to "SceneLock_1".
				   if(PlayerPrefs.GetInt("LevelNumber")>=11)
				    {int indx = PlayerPrefs.GetInt("SceneNumber")+1;
				     PlayerPrefs.SetInt("SceneLock_"+indx,1);
					 }
				// A win adds level cash to the hit payout; levelCash 100 with two head shots and
				// one body shot banks 100 + 40 + 10 = 150.
				totalCash= (levelCash + headShotCash * headShotCount + bodyShotCash * bodyShotCount);
				HeadSAmount = headShotCash * headShotCount;
				BodySAmount = (bodyShotCash * bodyShotCount);
				TotalHBSAmount = HeadSAmount + BodySAmount;
				totalKilled = headShotCount + bodyShotCount;
			    PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+totalCash);
				if(PlayerPrefs.GetInt("music") ==1)
			  	 {			
			   		SoundController.Musix.Stop();
			     }
                LC_Panel();
			 }	
				else
				{
				// Too few head shots: the hits are paid but level cash is withheld, and the
				// failure panel is shown although levelCompleted is set.
				totalCash= (headShotCash * headShotCount + bodyShotCash * bodyShotCount);
				HeadSAmount = headShotCash * headShotCount;
				BodySAmount = (bodyShotCash * bodyShotCount);
				TotalHBSAmount = HeadSAmount + BodySAmount;
				totalKilled = headShotCount + bodyShotCount;
				Debug.Log("HeadShotAmount"+HeadSAmount+"BodyShotAmount"+BodySAmount);
				Debug.Log("HeadShott"+headShotCount+"BodyShott"+bodyShotCount);
			    PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash")+totalCash);
				if(headShotCount < MinHeadShot)
				{
					ReasonText.text=" \' Objective Incomplete \' ";
				}
				if(PlayerPrefs.GetInt("music") ==1)
			  	 {			
			   		SoundController.Musix.Stop();
			     }
				 LF_Panel();
				}	
		}
	}
	/// <summary>
	/// Removes the death camera clone by name through GameObject.Find, so only an active object
	/// with that exact name is destroyed.
	/// </summary>
	public void DieCamDestroy()
	{
	Destroy(GameObject.Find("PlayerDeadObj(Clone)"));
	}
	/// <summary>
	/// Update calls this only when the sound setting reads 1.
	/// </summary>
	public void TimerEnd()
	{
		StartCoroutine(EnumTimerEnd());
	}
		/// <summary>
		/// Plays the tick, waits one second of scaled time, then starts a new copy of itself while
		/// the "SMode" level is still running and HP is not negative. The result is roughly one
		/// tick per second until the level ends.
		/// </summary>
		public IEnumerator EnumTimerEnd()
	{
		// The sound setting is read on every tick, so turning sound off mutes the ticks without
		// stopping the chain.
		if(PlayerPrefs.GetInt("sound") ==1)
				{
				TimerSound.Play();
				}
		yield return new WaitForSeconds(1f);
		if(!levelFailed && !levelCompleted && PlayerPrefs.GetString("SceneName")=="SMode"&& PlayerHealth.HP >= 0)
		{			
			StartCoroutine(EnumTimerEnd());
		}		
	}
	/// <summary>
	/// The time-out, death and missed-head-shot paths all reach the failure screen through this
	/// call.
	/// </summary>
	public void LF_Panel()
	{
		StartCoroutine(LevelfailedTimeDelay());
	}
	/// <summary>
	/// Time is frozen only after the ad step; the summary counters wait in real time, so they run
	/// on once it is frozen.
	/// </summary>
	public IEnumerator LevelfailedTimeDelay()
	{
	// These waits use scaled time, which is still running at this point.
	yield return new WaitForSeconds(2f);
	GameOverPannel.SetActive(true);
	SummaryPanel.SetActive(true);
	Summary();
	GamePlayCanvas.SetActive(false);
	yield return new WaitForSeconds(3f);
		// Shows the first ad that reports ready, in the order listed; if none is ready, the flow
		// continues without an ad.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if (HZVideoAd.IsAvailable())
		{
			HZVideoAd.Show();
		}
		else if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
		}
		else if (AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}
	// Freezes gameplay and disables the player's input and controller; Start sets the time scale
	// back to 1.
	Time.timeScale =0;
	GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
	GameObject.Find("Player").GetComponent<FPSController>().enabled=false;
	}
	public void LC_Panel()
	{
		StartCoroutine(LevelCompleteTimeDelay());
	}
	/// <summary>
	/// As on the failure path, time is frozen only after the ad step, and the summary counters run
	/// on in real time.
	/// </summary>
	public IEnumerator LevelCompleteTimeDelay()
	{
	// Same two-second scaled delay as the failure path, so the kill that ended the level stays
	// visible first.
	yield return new WaitForSeconds(2f);
    LevelCompletePannel.SetActive(true);
	SummaryPanel.SetActive(true);
	// On a win the level cash counter runs alongside the other summary counters.
	LevelCashSummary();
	Summary();
	GamePlayCanvas.SetActive(false);
		yield return new WaitForSeconds(3f);
					// If the first provider is not ready, the interstitial requested in Start is
					// shown instead.
					if(Advertisement.IsReady())
					{
						Advertisement.Show();
					}
					else
					{
						GoogleMobileAdsDemoScript.instance.ShowInterstitial();
					}
	Time.timeScale =0;
	GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
	GameObject.Find("Player").GetComponent<FPSController>().enabled=false;
	}
		
	public void LevelCashSummary()
	{
		StartCoroutine(LevelCashTimeDelay());
	}
	/// <summary>
	/// Counts the displayed level cash up from 0 in one step per frame; a 0.0001 s real-time wait
	/// ends after one frame, so the speed follows frame rate.
	/// </summary>
	public IEnumerator LevelCashTimeDelay()
	{
		// Counts from 0 to levelCash inclusive, so levelCash 80 takes 81 steps.
		for (int i = 0; i <= levelCash; i++)
		{
			yield return new WaitForSecondsRealtime(0.0001f);
			LC_Text.text = i.ToString ();
		}
	}
	/// <summary>
	/// Starts all seven counters at once. They run in parallel, each counting up to its own value
	/// independently.
	/// </summary>
	public void Summary()
	{
		StartCoroutine(HeadShotTimeDelay());
		StartCoroutine(HeadShotAmountTimeDelay());
		StartCoroutine(BodyShotTimeDelay());
		StartCoroutine(BodyShotAmountTimeDelay());
	
		StartCoroutine(TotalKillTimeDelay());
		StartCoroutine(TotalHBSAmountTimeDelay());
		StartCoroutine(CashTimeDelay());
	}
	public IEnumerator HeadShotTimeDelay()
	{
		// Each step waits 0.3 s of real time; three head shots display 0, 1, 2, 3 over about 1.2
		// s. A count of 0 still writes "0" after the first wait.
		for (int i = 0; i <= headShotCount; i++)
		{
			
			yield return new WaitForSecondsRealtime(0.3f);
			HSK_Text.text = i.ToString ();
		}
	}
	public IEnumerator HeadShotAmountTimeDelay()
	{
		// Cash counters step every 0.01 s but advance at most once per frame. HeadSAmount 60 takes
		// 61 steps, about one second at 60 frames per second.
		for (int i = 0; i <= HeadSAmount; i++)
		{
			
			yield return new WaitForSecondsRealtime(0.01f);
			HSA_Text.text = i.ToString ();
		}
	}	
	public IEnumerator BodyShotTimeDelay()
	{
		// Same 0.3 s stepping as the head-shot counter.
		for (int i = 0; i <= bodyShotCount; i++)
		{
			
			yield return new WaitForSecondsRealtime(0.3f);
			BSK_Text.text = i.ToString ();
		}
	}
	public IEnumerator BodyShotAmountTimeDelay()
	{
		// Same frame-bound stepping as the head-shot amount.
		for (int i = 0; i <= BodySAmount; i++)
		{
			
			yield return new WaitForSecondsRealtime(0.01f);
			BSA_Text.text = i.ToString ();
		}
	}
	public IEnumerator TotalKillTimeDelay()
	{
		// Counts up to head shots plus body shots, so it reflects scored hits rather than
		// kill_Count.
		for (int i = 0; i <= totalKilled; i++)
		{
			
			yield return new WaitForSecondsRealtime(0.3f);
			TK_Text.text = i.ToString ();
		}
	}
	public IEnumerator TotalHBSAmountTimeDelay()
	{
		// Counts up to the combined hit cash, which is the sum of the two amount counters running
		// beside it.
		for (int i = 0; i <= (TotalHBSAmount); i++)
		{
			
			yield return new WaitForSecondsRealtime(0.01f);
			TBHSA_Text.text = i.ToString ();
		}
	}
	public IEnumerator CashTimeDelay()
	{
		// Starts at 1, so with totalCash 0 the loop is skipped; CE_Text keeps its old value and
		// the buttons keep their current state.
		for (int i = 1; i <= totalCash; i++)
		{
			// Each step re-enables the buttons at its end, and the next step disables them again
			// in the same frame, so they stay locked until the final step.
			btnGoBack.interactable = false;
			btnNextLevel.interactable = false;
			btnGoBackSecnd.interactable = false;
			btnRetry.interactable = false;
			btnRetrySecnd.interactable = false;
			// ScoringSound.Play restarts the clip on every step.
			ScoringSoundControl();
			yield return new WaitForSecondsRealtime(0.0001f);
			CE_Text.text = i.ToString ();
			btnGoBack.interactable = true;
			btnNextLevel.interactable = true;
			btnGoBackSecnd.interactable = true;
			btnRetry.interactable = true;
			btnRetrySecnd.interactable = true;
		}
		
	}

	/// <summary>
	/// Update calls this on every frame while HSKBoolImage is set, so one coroutine starts per
	/// frame until the first of them clears the flag.
	/// </summary>
	public void HeadShotImage()
    {
        StartCoroutine(HeadShotImageDelay());  
    }
    /// <summary>
    /// Each overlapping coroutine hides the popup when it finishes, so the image can be set
    /// inactive again for up to a second after the flag clears.
    /// </summary>
    public IEnumerator HeadShotImageDelay()
    {
        HeadShotPopupImage.SetActive(true);
        yield return new WaitForSeconds(1f);
		HSKBoolImage = false;
        HeadShotPopupImage.SetActive(false);
    }
    /// <summary>
    /// Works like HeadShotImage, using BSKBoolImage and the body-shot popup.
    /// </summary>
    public void BodyShotImage()
    {
        StartCoroutine(BodyShotImageDelay());  
    }
    public IEnumerator BodyShotImageDelay()
    {
        BodyShotPopupImage.SetActive(true);
        yield return new WaitForSeconds(1f);
		BSKBoolImage = false;
        BodyShotPopupImage.SetActive(false);
    }
	/// <summary>
	/// Only the "Start" name is handled; any other name just plays the click sound.
	/// </summary>
	public void ObjectiveBtnController(string btnName)
	{
		BtnSoundControl();
		if(btnName == "Start")
		{
			GunView.SetActive(true);
			// Restores the time scale, starts the clock through GameStart, unlocks movement input
			// and swaps the briefing for the gameplay canvas.
			Time.timeScale = 1;
			GameStart = true;
			GameObject.Find("Player").GetComponent<FPSInputController>().enabled=true;
			ObjectivePanel.SetActive(false);
			GamePlayCanvas.SetActive(true);
		}
	}
		/// <summary>
		/// Builds a random permutation of 0 to genPos-1 by rejection: each draw is kept only if it
		/// is not already in the array, otherwise the same slot is drawn again. For genPos 3: 2 is
		/// kept, a second 2 is rejected, then 0 and 1 give [2, 0, 1]. genPos 0 yields an empty
		/// array. Expected draws grow like genPos times ln genPos.
		/// </summary>
		public void DecimalRandomGenerate(int genPos)
	{
		randomNumbers = new int[genPos];
		for (int i = 0; i < randomNumbers.Length; i++) 
        {
            bool retryCondition = false;
            // Random.Range with int arguments excludes the upper bound, so values run from 0 to
            // genPos-1.
            int randomNumber = Random.Range(0, genPos);
            randomNumbers[i] = randomNumber;
            for (int j = 0; j < i; j++) 
            {
                if (randomNumbers[j] == randomNumbers[i]) 
                {
                    retryCondition = true;
                    break;
                }
            }
            if (retryCondition) 
            {
                // Cancels the loop's increment so the same slot is drawn again, overwriting the
                // rejected value.
                i--;
            }
        }
	}
	/// <summary>
	/// Lowers the bar by one. In "SMode" the label shows kill_Count as it stands at the time of the
	/// call, so whether the current kill is included depends on when the caller updates kill_Count.
	/// </summary>
	public void EnemyCountSlider()
	{
		if(PlayerPrefs.GetString("SceneName")=="SMode")
		{
			 EnemyCount.value -= 1; 
			 EC_Text.text = kill_Count + " / " + EnemyCount.maxValue; 
		}
		if(PlayerPrefs.GetString("SceneName")=="EMode")
		{
			 EnemyCount.value -= 1; 
		}
	}
	/// <summary>
	/// Locks the Start button as typing begins; TypeText unlocks it after the last string is typed.
	/// </summary>
	public void Txtdelay()
	{
		StartCoroutine(TypeText());
		btnStart.interactable=false;
	}
	public IEnumerator TypeText ()
	{
		// Appends one character every 0.08 s of scaled time; "Level Cash: $ 80" has 16 characters
		// and takes 1.28 s.
		foreach (char letter in StngObjective.ToCharArray())
		{
			LevelDetail.text += letter;
            // Typingsound is tested as a Unity object, so a missing or destroyed source skips the
            // sound; the clip plays through this object's AudioSource.
            if ( PlayerPrefs.GetInt("sound") == 1 && Typingsound)
			{
				GetComponent<AudioSource>().PlayOneShot(Typingsound.clip);
			}
			yield return new WaitForSeconds(0.08f);
		}
		foreach (char letter in StngLevelCash.ToCharArray())
		{
			LevelCashText.text += letter;
			if ( PlayerPrefs.GetInt("sound") == 1 && Typingsound)
			{
				GetComponent<AudioSource>().PlayOneShot(Typingsound.clip);
			}
			yield return new WaitForSeconds(0.08f);
		}
		// An empty StngMinHS adds no delay, so the button unlocks straight after the cash line.
		foreach (char letter in StngMinHS.ToCharArray())
		{
			MinHeadShotText.text += letter;
			if ( PlayerPrefs.GetInt("sound") == 1 && Typingsound)
			{
				GetComponent<AudioSource>().PlayOneShot(Typingsound.clip);
			}
			yield return new WaitForSeconds(0.08f);
		}
		btnStart.interactable=true;
	}
	/// <summary>
	/// Unity calls this when the application quits, and Update also calls it while Home is held. It
	/// only writes 0 to MainMenuLoading.
	/// </summary>
	public void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("MainMenuLoading", 0);
	}
	/// <summary>
	/// Each sound helper reads the sound setting at call time and plays only when it reads 1.
	/// </summary>
	public void BtnSoundControl()
	{
		if( PlayerPrefs.GetInt("sound") == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(BtnClickSound.clip);
		}
	}
	public void EnemyShoutControl()
	{
		 if( PlayerPrefs.GetInt("sound") == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(EnemyShoutSound.clip);
		}
	}
	 /// <summary>
	 /// Unlike PlayOneShot, Play restarts ScoringSound's own source, so rapid calls cut the clip
	 /// short rather than layering copies.
	 /// </summary>
	 public void ScoringSoundControl()
	{
		 if( PlayerPrefs.GetInt("sound") == 1)
		{
			ScoringSound.Play();
		}
	}
}
