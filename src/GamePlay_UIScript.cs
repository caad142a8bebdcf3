using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
//--This script is being used on GamePlay Scene canvas and is being used to controll UI's--//
public class GamePlay_UIScript : MonoBehaviour {

	public GameObject PausePannel;															//-GameObject PausePannel--//
	public GameObject GamePlayCanvas;														//-GameObject GamePlayCanvas--//
	public Button btnHealth;																//-Button btnHealth--//
	public Slider PlayerHP_Slider;															//-Slider PlayerHP_Slider--//
	public string stngBullets;																//-Bullets text--//
	public Text BulletsText;																//-Text BulletsText--//
	public bool BulletsCheck;																//-bool BulletsCheck--//
	public AudioSource BtnClickSound;														//-AudioSource BtnClickSound--//
	private GameManagerScript GameManager;													//-GameManagerScript GameManager--//
	private Gun GunManager;																	//-Gun GunManager--//
	private DamageManagerS PlayerHealth;													//-DamageManagerS PlayerHealth--//													
	private AIScript AIScript;																//-AIScript AIScript--//
	private SoundController SoundController;												//-SoundController SoundController--//

	// Use this for initialization
	void Start () {
		
		Advertisement.Initialize ("YOUR_GAME_ID");
		btnHealth.interactable = true;														//-Making btnHealth interactable--//
		PlayerHealth = GameObject.Find ("Player").GetComponent<DamageManagerS> ();			//-Obtaining Player component DamageManagerS into PlayerHealth variable--//
		BulletsCheck = false;																//-Making BulletsCheck false--//
		GameManager = GameObject.Find ("GameManager").GetComponent<GameManagerScript> ();	//-Obtaining GameManager component GameManagerScript ino GameManager variable--//
		SoundController = GameObject.Find ("SoundController").GetComponent<SoundController> (); //-Obtaining Player component SoundController into SoundController variable--//
		// Runs every 0.1 s of scaled time, so the ammo text and refill lag the gun by at most one
		// tick.
		InvokeRepeating ("GunBullets", 0.0f, 0.1f);											//-Keep Checking Bullets to be used on Text--//
	}
	
	// Update is called once per frame
	void Update () {
		
		// Copied every frame, so the health change from the rewarded boost shows without extra
		// calls.
		PlayerHP_Slider.value = PlayerHealth.HP;											//-Update Player Health Slider--//
		
		// Only the MainMenuLoading flag is written here; the app is not closed.
		if (Input.GetKey (KeyCode.Home)) {													//-Check if Home key is pressed--//
			OnApplicationQuit();															//-Save data on Quit--//
		}
	}
	
	public void Pause(){																	//-When Pause Button is pressed--//
																							
		// Find only returns active objects, so pausing is ignored while a level-end, pause or
		// objective panel is showing; this keeps the pause panel from opening over them.
		if(GameObject.Find ("LevelFailedPanel") || GameObject.Find ("PausePanel") || GameObject.Find ("LevelCompletedPanel") || GameObject.Find ("ObjectivePanel"))
		{}
		else {
			Heyzap.HZInterstitialAd.Show();													//-Display Advertisement--//								
			// With timeScale at 0, WaitForSeconds and InvokeRepeating stop advancing, so the
			// health cooldown and the bullet refresh freeze until timeScale changes again.
			Time.timeScale = 0;																//-Stop timescale--//
			if(PlayerPrefs.GetInt("music") == 1){											//-Check if Background Music is Enabled--//	
				SoundController.Musix.Stop ();												//-Stop Music--//
			}	
			// TimerSound must be an active object in the scene, or Find returns null here and in
			// Resume.
			GameObject.Find ("TimerSound").GetComponent<AudioSource>().enabled = false;		//-Mute TimerSound--//
			PausePannel.SetActive (true);													//-enable PausePanel--//
			GamePlayCanvas.SetActive (false);												//-disable GamePlayCanvas--//
			GameObject.Find ("GameManager").GetComponent<GameManagerScript> ().timestop = true;//-Stop timertimer--//
			GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;	//-disable Player FPSInputController Script--//
			GameObject.Find("Player").GetComponent<FPSController>().enabled = false;		//-disable Player FPSController Script--//
		}
	}
	
	public void Resume(){																	//-when Resume Button is Pressed--//
		if(PlayerPrefs.GetInt("music") == 1){												//-Check if Background Music is Enabled--//	
			SoundController.Musix.Play ();													//-Play Music--//
		}
		GameObject.Find ("TimerSound").GetComponent<AudioSource>().enabled = true;			//-UnMute TimerSound--//
		BtnSoundControl ();																	//-Call BtnSoundControler function to play button sound if enabled--//		
		Time.timeScale = 1;																	//-Start timescale--//
		PausePannel.SetActive (false);														//-disable PausePanel--//
		GamePlayCanvas.SetActive (true);													//-enable GameplayCanvas--//
		GameObject.Find ("GameManager").GetComponent<GameManagerScript> ().timestop = false;//-Start timetimer--//
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled = true;		//-enable Player FPSInputController--//
		GameObject.Find("Player").GetComponent<FPSController>().enabled = true;				//-enable Player FPSController--//
	}
	
	public void Restart(){																	//-When Restart Button is pressed--//
		BtnSoundControl ();																	//-Call BtnSoundControler function to play button sound if enabled--//		
		Application.LoadLevel(Application.loadedLevel);									//-Load Current level again--//		
	}
	
	public void GB_E_NL(string btnName){													//-When Back or Exit or NextLevel Button is Pressed in Mission Complete or Mission Failed Panel--//
	
		BtnSoundControl ();																	//-Call BtnSoundControler function to play button sound if enabled--//		
		// In story mode all three buttons lead to LevelSelection; in easy mode NextLevel loads
		// nothing, and in any other mode only the click sound plays.
		if (PlayerPrefs.GetString ("SceneName") == "SMode") {								//-Check if Player is in StoryMode--//
			if(btnName == "GOBack"){														//-If Back Button--// 
					Application.LoadLevel("LevelSelection");								//-Load LevelSelection Scene--//
			} else if(btnName == "Exit"){													//-If Exit Button--//
				Application.LoadLevel("LevelSelection");									//-Load LevelSelection Scene--//
			} else if(btnName == "NextLevel"){												//-If NextLevel Button--//
				Application.LoadLevel("LevelSelection");									//-Load LevelSelection Scene--//
			}
		} else if(PlayerPrefs.GetString ("SceneName") == "EMode"){							//-Or if Player is in EasyMode--//
			if(btnName == "GOBack"){														//-If Back Button--//
					
					Application.LoadLevel("MainMenu");										//-Load MainMenu Scene--//
			} else if(btnName == "Exit"){													//-If Exit Button--//
	
					Application.LoadLevel("MainMenu");										//-Load MainMenu Scene--//
			}
		}
		
		
	}	
	
	public void HealthSlider(){																//-When HealthSlider Button is Pressed--//
	
		if (Advertisement.IsReady ("rewardedVideoZone")) {									//-Check if Advertisement is Ready--//
			Advertisement.Show ("rewardedVideoZone");										//-Show Advertisement--//
		}
		// Health is added whether or not the ad was ready or shown.
		PlayerHealth.HP += 8;																//-Add Player Health--//
		// The button stays disabled until the coroutine below re-enables it, so health can be
		// taken at most once per cooldown.
		btnHealth.interactable = false;														//-Making btnHealth interactable false--//

		HealthBtnPressed ();																//-Call HealthBtnPressed() Function--//
	}
	
	public void HealthBtnPressed(){
		StartCoroutine (HealthBtnPressedEnum());											//-Call HealthBtnPressedEnum Coroutine--//
	}
	
	public IEnumerator HealthBtnPressedEnum(){												//-When Health Slider is used--//
		
		// Thirty seconds of scaled time; time spent paused does not count toward the cooldown.
		yield return new WaitForSeconds (30.0f);											//-wait for 30 seconds--//
		btnHealth.interactable = true;														//-Making btnHealth interactable again--//
	}
	
	void GunBullets(){																		//-Shows Gun Bullets--//
		
		// Outside story mode stngBullets is never rebuilt, so the text shows whatever the field
		// already holds.
		if (PlayerPrefs.GetString ("SceneName") == "SMode") {								//-Check if Scene is StoryMode--//
			GunManager = GameObject.FindGameObjectWithTag ("Gun").GetComponent<Gun> ();		//-Getting Gun Script component--//
			// The string is built before the refill below, so an empty magazine shows for one
			// tick; with ClipSize 9 and Clip 0 the text reads " 9/0", then " 6/3" on the next
			// tick.
			stngBullets = " " + GunManager.ClipSize + "/" + GunManager.Clip;				//-Assigning Bullets Value in a String stngBullets--//

			// Moves up to 3 rounds from reserve into the magazine each time it empties; for
			// example, ClipSize 9 and Clip 0 become 6 and 3, and ClipSize 2 becomes 0 and 2.
			if (GunManager.Clip <= 0 && GunManager.ClipSize > 0) {							//-If Clip( Bullets of Magazine ) is less then 0--//
				GunManager.Clip = Mathf.Min (3, GunManager.ClipSize);						//-Assign bullets / Clip on obtaining an extra Magazine--//
				GunManager.ClipSize -= GunManager.Clip;										//-Alert an Extra Clip--//
			}
			else if (GunManager.ClipSize <= 0 && GunManager.Clip <= 0) {					//-If no more bullets left--//
				// After the first out-of-ammo tick the method returns early, so the text stays at
				// the last value written.
				if(BulletsCheck){															//-Check if out of Bullets was already handled--//
					return;
				}
				BulletsCheck = true;														//-Mark out of Bullets--//
			}
		}

		BulletsText.text = stngBullets;														//-Assign Clip and ClipSize to BulletsText--//
		}

	public void Store(){																	//-When Store Button is Pressed--//
		BtnSoundControl ();																	//-Call BtnSoundControler function to play button sound if enabled--//
		// The store reads this flag to return to gameplay instead of the menu.
		PlayerPrefs.SetInt ("Back", 1);														//-Back is equal to 1 means last scene was Gameplay--//
		Application.LoadLevel ("GunStore" );												//-Load GunStore Scene--//
	}
	
	public void OnApplicationQuit(){														//-When Quit cases--//
		PlayerPrefs.SetInt ("MainMenuLoading", 0);											//-Enables MainMenu Fade img--//
	}
	public void BtnSoundControl(){															//-Funtion to be called to Play Button Sound if enabled--//
		if(PlayerPrefs.GetInt("sound") == 1){												//-Check if SoundEffects is enabled--//
			// Needs an AudioSource on this same object; BtnClickSound only supplies the clip.
			GetComponent<AudioSource>().PlayOneShot(BtnClickSound.clip);					//-Play audio once--//
		}	
	}
}
