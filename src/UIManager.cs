/*
 * Handles menu buttons and ads: starts the AdMob plugin, loads or restarts scenes, toggles panels,
 * opens store pages and shows Unity Ads when ready.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using admob;




public class UIManager : MonoBehaviour {
	public string adMobBannerID;
	public string adMobInterstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";


	// Use this for initialization
	void Start () {
		Admob.Instance().interstitialEventHandler += onInterstitialEvent;
		Admob.Instance().initAdmob(adMobBannerID, adMobInterstitialID);
	}

	void onInterstitialEvent(string eventName, string msg){

		Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);
		// Any loaded interstitial is shown at once.
		if(eventName == AdmobEvent.onAdLoaded) {
			Admob.Instance().showInterstitial();
		}
	} 
	
	// Update is called once per frame
	void Update () {
	}
	
	
	public void LoadLevel(string levelName)
	{
		Application.LoadLevel(levelName);
	}


	public void ToggleScreen(GameObject screen)
	{
		// activeInHierarchy is false under an inactive parent, so the panel is then activated even
		// if it is already active itself.
		if(screen.activeInHierarchy) {
			screen.SetActive(false);
		} else{
			screen.SetActive(true);
		}

	}

	public void RateGame(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.spermjourney.spermjourney3d"); 
	}

	public void OpenSpermTunnel(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.valrato.spermrush"); 
	}

	public void ShowAd () {
		
		if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				}
		}

	public void RestartScene(){
		SceneManager.LoadScene(Application.loadedLevelName);
		
	}

	public void LoadInterstitial () {
		// Called by message on alternate deaths; skipped silently when the deadAd placement isn't
		// ready.
		if (Advertisement.IsReady("deadAd")) {
			Advertisement.Show("deadAd");
	}
}
}
