/*
 * Drives the main menu scene: on start it sets up several ad providers, shows an interstitial,
 * seeds the cash balance and, on the first menu visit after a quit, runs a timed loading bar. UI
 * buttons call MainMenuUIController, HelpImageController and BtnExitYesNo with a string name. Most
 * menu actions start a coroutine that waits, shows the first ready ad from a fallback chain, then
 * opens a panel or loads a scene. The endless mode path runs a second loading bar whose end starts
 * LevelLoading, which rotates among three scenes through PlayerPrefs. Both bars share the Loading
 * flag and LoadingSlider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class MainMenuUIManagerScript : MonoBehaviour {

	public GameObject[] HelpImageSwipe;									// Help images with swipe left and right
	public GameObject MainMenuPanel;									// Main menu panel
	public GameObject LoadingImage;										// image in loading panel
	public GameObject SettingPannel;									// Setting pannel
	public GameObject HelpPannel;										// Help Pannel
	public GameObject HNextButton;										// help image next button(>)
	public GameObject HPrevButton;										// help image prev button(<)
	public GameObject ExitMenu;											// Exit menu panel
	public Button BtnExitYes;											// Exit menu yes button
	public Button BtnExitNo;											// Exit menu no button


	/// <summary>
	/// Index of the one visible help image, kept within 0 to HelpImageSwipe.Length-1 by
	/// HelpImageController.
	/// </summary>
	public int HelpIndexer ;											// image show controller 
	public Slider LoadingSlider;										// loading bar slider		
	public bool Loading;												// Loading enable/Disable
	public bool isExit ;												// Exit menu enable/Disable

	private LevelManagerScript LevelManager;

	public Text totalCashText;
	
	public AudioSource BtnClickSound;

	void Start(){
		// A finished level leaves timeScale at 0; resetting it here lets the menu's delays run.
		Time.timeScale = 1;
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

		GoogleMobileAdsDemoScript.instance.RequestBanner();
		GoogleMobileAdsDemoScript.instance.RequestInterstitial();
		Chartboost.cacheInterstitial(CBLocation.Default);
		Heyzap.HZVideoAd.Fetch();
		Heyzap.HZInterstitialAd.Fetch();
		
		// If no cached interstitial is ready yet, a coroutine waits for a Unity Ads video instead.
		if(Chartboost.hasInterstitial(CBLocation.Default)){
			Chartboost.showInterstitial(CBLocation.Default);
		}
		else{
			StartCoroutine(ShowAdWhenReady());
		}

		Loading = true;


		// The flag reads 0 when the key is missing or after OnApplicationQuit or the exit Yes
		// button clears it, so the bar shows once until one of those resets it.
		if(PlayerPrefs.GetInt("MainMenuLoading")==0){
			LoadingImage.SetActive(true);
			LoadingDelay();
			PlayerPrefs.SetInt("MainMenuLoading",1);
		}
	
		isExit = false;
		GameManagerScript.UpgradeGunClick=false;
		HPrevButton.SetActive(false);

		// A missing key reads as 0, so new players start with 500; a stored balance of exactly 0
		// is also raised to 500.
		if(PlayerPrefs.GetInt("Cash")==0){
			PlayerPrefs.SetInt("Cash",500);
		}
		
		totalCashText.text = PlayerPrefs.GetInt("Cash").ToString();
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		
		
		
	}
	
	IEnumerator ShowAdWhenReady()
	{
		// Polls once per frame until an ad is ready.
		while (!Advertisement.IsReady())
		{
			yield return null;
		}
 
		Advertisement.Show();
	}

	// Listeners
	void Update(){
		if(Input.GetKey(KeyCode.Escape)){
			// GetKey stays true every frame the key is held; isExit makes the ad and menu open
			// only once until No clears it.
			if(!isExit){
				if(Advertisement.IsReady()){
					Advertisement.Show();
				}
				else if(Heyzap.HZVideoAd.IsAvailable()){
					Heyzap.HZVideoAd.Show();
				}
				else if(Heyzap.HZInterstitialAd.IsAvailable()){
					Heyzap.HZInterstitialAd.Show();
				}
				else{
					GoogleMobileAdsDemoScript.instance.ShowInterstitial();
				}
				ExitMenu.SetActive(true);
				isExit=true;
			}
		}
		if(Input.GetKey(KeyCode.Home)){
			OnApplicationQuit();
		}
	}
	// main menu button around eye
	public void MainMenuUIController(string btnName) {
		BtnSoundControl();

		// Each branch compares the name passed by the button, so an unknown name only plays the
		// click sound.
		if (btnName == "SMode") {
			PlayerPrefs.SetString("SceneName", "SMode");
			Application.LoadLevel("LevelSelection");
		}

		if (btnName == "EMode") {
			StartCoroutine(EndlessModeEnum());
		}

		if(btnName == "Setting") {
			StartCoroutine(SettingEnum());


		}

		if(btnName == "Store") {
			StartCoroutine(GunstoreEnum());
		}

		if(btnName == "Help") {

			StartCoroutine(HelpEnum());
		}

		if(btnName == "Rate"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniper.civilwar");
		}

		if(btnName == "More") {
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}

		if(btnName == "Close") {
			// Requests a fresh interstitial so a later ad call has one loaded.
			GoogleMobileAdsDemoScript.instance.RequestInterstitial();
			SettingPannel.SetActive(false);
			HelpPannel.SetActive(false);

		}
		
	}
	// Help Image show control
	public void HelpImageController(string name){
		BtnSoundControl();
		// Next moves only while not on the last image, Prev only while above 0; the loop then
		// activates just the indexed image. Example with 3 images at index 1: HNext gives 2, image
		// 2 shows, and the Next button hides below.
		if(name =="HNext" && HelpIndexer<HelpImageSwipe.Length-1){
			HelpIndexer++;
			for(int i =0;i<=HelpImageSwipe.Length-1;i++){
				if(i == HelpIndexer){
					HelpImageSwipe[i].SetActive(true);
				}
				else{
					HelpImageSwipe[i].SetActive(false);
				}
			}
			
		}
		if(name =="HPrev" && HelpIndexer>0){
			HelpIndexer--;
			for(int i =0;i<=HelpImageSwipe.Length-1;i++){
				if(i == HelpIndexer){
					HelpImageSwipe[i].SetActive(true);
				}
				else{
					HelpImageSwipe[i].SetActive(false);
				}
			}
			
		}
		
		// Button visibility is recomputed on every call, so the ends of the list hide the matching
		// arrow.
		if(HelpIndexer == HelpImageSwipe.Length-1){		
			HNextButton.SetActive(false);	
		}
		else{		
			HNextButton.SetActive(true);	
		}
		
		if(HelpIndexer==0){		
			HPrevButton.SetActive(false);	
		}
		else{		
			HPrevButton.SetActive(true);	
		}
	
	}
	// Enum for GunStore
	public IEnumerator GunstoreEnum() {
		
		yield return new WaitForSeconds(0.5f);
		// Fallback order: Unity Ads, Heyzap video, Heyzap interstitial, AppLovin, then the Google
		// interstitial.
		if(Advertisement.IsReady()){
			Advertisement.Show();
		}
		else if(Heyzap.HZVideoAd.IsAvailable()){
			Heyzap.HZVideoAd.Show();
		}
		else if(Heyzap.HZInterstitialAd.IsAvailable()){
			Heyzap.HZInterstitialAd.Show();
		}
		else if(AppLovin.HasPreloadedInterstitial()){
			AppLovin.ShowInterstitial();
		}
		else{
			GoogleMobileAdsDemoScript.instance.ShowInterstitial();
		}
		
		PlayerPrefs.SetInt("Back",0);
		Application.LoadLevel("GunStore");
		
	}
	public IEnumerator HelpEnum() {
		
		// Waits, shows an ad if one is ready, then opens the panel half a second later; with no
		// ready ad the panel still opens.
		yield return new WaitForSeconds(1f);		
		if(Advertisement.IsReady()){
			Advertisement.Show();
		}
		else if(Heyzap.HZVideoAd.IsAvailable()){
			Heyzap.HZVideoAd.Show();
		}
		else if(Heyzap.HZInterstitialAd.IsAvailable()){
			Heyzap.HZInterstitialAd.Show();
		}
		yield return new WaitForSeconds(0.5f);
		HelpPannel.SetActive(true);
		
	}
	public IEnumerator SettingEnum() {
		
		yield return new WaitForSeconds(1f);
		if(Advertisement.IsReady()){
			Advertisement.Show();
		}
		else if(Heyzap.HZVideoAd.IsAvailable()){
			Heyzap.HZVideoAd.Show();
		}
		else if(Heyzap.HZInterstitialAd.IsAvailable()){
			Heyzap.HZInterstitialAd.Show();
		}
		else{
			GoogleMobileAdsDemoScript.instance.ShowInterstitial();
		}
		yield return new WaitForSeconds(0.5f);
		SettingPannel.SetActive(true);
		
	}
	public IEnumerator EndlessModeEnum() {
		
		yield return new WaitForSeconds(1.5f);

		GoogleMobileAdsDemoScript.instance.ShowInterstitial();
		yield return new WaitForSeconds(0.5f);
		// The first visit's bar ends with Loading false and the bar full; both are reset so the
		// endless bar runs again.
		if(!Loading){
			Loading = true;
			LoadingSlider.value = 0;
		}
		if(Loading){
			LoadingImage.SetActive(true);
			LoadingDelayEM();
			PlayerPrefs.SetString("SceneName","EMode");
			
		}
		
	}

//----------------------------------------------------------------------------------------------------------
	public void LoadingDelay(){
		
		StartCoroutine(EnumLoadingDelay());
	}
	
	public IEnumerator EnumLoadingDelay(){
		if(Loading){

			// Each pass waits 0.02 s, adds the last frame's duration to the bar, and starts a
			// fresh coroutine for the next pass, so the chain ends only when the bar reaches
			// maxValue. If the value lands in a 0.05-wide window above a random whole number from
			// 1 to 3, say 2.03 with rand 2, this pass waits an extra second before continuing.
			if(LoadingSlider.value<LoadingSlider.maxValue){
				int rand = Random.Range(1,4);
				yield return new WaitForSeconds(0.02f);
				LoadingSlider.value+=Time.deltaTime;
				if(LoadingSlider.value>=rand &&LoadingSlider.value<=rand+0.05f){
					yield return new WaitForSeconds(1f);
				}
				LoadingDelay();
			}
			// The successor started just above may already have finished the bar; repeating these
			// steps here does not change the end state.
			if(LoadingSlider.value>=LoadingSlider.maxValue){
				Loading =false;
				LoadingImage.SetActive(false);

			}	
		}
	}
	//---------------------------

	public void LoadingDelayEM(){
		
		StartCoroutine(EnumLoadingDelayEM());
	}
	
	public IEnumerator EnumLoadingDelayEM(){
		if(Loading){

			if(LoadingSlider.value<LoadingSlider.maxValue){
				int rand = Random.Range(1,4);
				yield return new WaitForSeconds(0.02f);
				LoadingSlider.value+=Time.deltaTime;
				if(LoadingSlider.value>=rand &&LoadingSlider.value<=rand+0.05f){
					yield return new WaitForSeconds(1f);
				}
				LoadingDelayEM();
			}
			// When the bar fills, the successor coroutine runs this check first and sets Loading
			// false, so the outer pass skips it and LevelLoading starts only once.
			if(LoadingSlider.value>=LoadingSlider.maxValue && !Application.isLoadingLevel && Loading){
				IsLevelLoad();
				Loading =false;
			}	
		}
	}
	//------------------------------

	public void IsLevelLoad(){		
		StartCoroutine(LevelLoading());
	}
	
	/// <summary>
	/// Two seconds after the bar fills, loads the scene named by EMSceneNumber and advances it: 0
	/// goes to 1, 1 to 2, 2 back to 0, while EMCurrentScene records the scene loaded. Any other
	/// stored value loads nothing.
	/// </summary>
	public IEnumerator LevelLoading(){	
		yield return new WaitForSeconds(2f);

		if(PlayerPrefs.GetInt("EMSceneNumber")==0){
			PlayerPrefs.SetInt("EMCurrentScene",0);//cuccrnt scene
			PlayerPrefs.SetInt("EMSceneNumber",1);//next scene loading
			
			Application.LoadLevel("MegaCitySceneWithNewBuildings"); // load scene 1
		}
		else if(PlayerPrefs.GetInt("EMSceneNumber")==1) {
			PlayerPrefs.SetInt("EMCurrentScene",1);//cuccrnt scene
			PlayerPrefs.SetInt("EMSceneNumber",2);//next scene loading
			
			Application.LoadLevel("MilitaryScene"); // load scene 2
		}
		else if(PlayerPrefs.GetInt("EMSceneNumber")==2) {
			PlayerPrefs.SetInt("EMCurrentScene",2);//cuccrnt scene
			PlayerPrefs.SetInt("EMSceneNumber",0);//next scene loading
			
			Application.LoadLevel("DesertScene"); // load scene 3
		}
	}
	
	public void OnApplicationQuit(){ // Quit Application
		// Clearing the flag makes the next Start show the loading bar again.
		PlayerPrefs.SetInt("MainMenuLoading",0);
	}
	// Exit Button Controller Yes/No
	public void BtnExitYesNo(string btnName){
		if(btnName == "EYes"){
			Application.Quit();
			PlayerPrefs.SetInt("MainMenuLoading",0);
			Debug.Log ("Exit");
		}
		if(btnName == "ENo"){

			// Closing the exit menu requests a new interstitial and clears isExit so Escape can
			// reopen it.
			GoogleMobileAdsDemoScript.instance.RequestInterstitial();
			ExitMenu.SetActive(false);
			isExit =false;
		}
		if(btnName == "Game1"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniper.elitekiller");
		}
		if(btnName == "Game2"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.archery.hunter");
		}
		
	}
	//Button Sound control Playback
	public void BtnSoundControl(){	
		// Plays the click clip through this object's own AudioSource, only when the sound setting
		// is 1.
		if(PlayerPrefs.GetInt("sound")==1){
			GetComponent<AudioSource>().PlayOneShot(BtnClickSound.clip);
		}
	}
	
}
