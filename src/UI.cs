/*
 * Handles the main menu and global controls. Menu buttons switch to the first level, open a store
 * page or quit, and Escape shows the quit panel that Nope hides again. Each frame the static
 * HelperClass.SoundCheck flag is applied to every AudioSource in the scene.
 */
using UnityEngine;

public class UI : MonoBehaviour {
	private AudioSource[] allAudioSources;
	public GameObject mainMenuUI;
	public GameObject Level1UI;

	// Use this for initialization
	void Awake () {
	}
	
	void Start () {
		// Caches the Chartboost interstitial that HappFamilyScene shows later.
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			GameObject.Find("QuitPanel").GetComponent<TweenScale>().PlayForward();
		}
		// The scan runs every frame so sources enabled after a toggle also follow it; SoundCheck
		// true unmutes them and false mutes them.
		if(  HelperClass.SoundCheck == true ){
			allAudioSources = GameObject.FindObjectsOfType<AudioSource>();
			SoundOnOff(false);
		}
		if(  HelperClass.SoundCheck == false ){
			allAudioSources = GameObject.FindObjectsOfType<AudioSource>();
			SoundOnOff(true);
		}
	}

	/// <summary>
	/// Works on the array from the last scan, so Update must have run at least once before this is
	/// called from elsewhere.
	/// </summary>
	public void SoundOnOff(bool value){
		for(int a=0 ; a< allAudioSources.Length ; a++){
			allAudioSources[a].mute = value;
		}
	}
	public void Play(){
		mainMenuUI.SetActive (false);
		Level1UI.SetActive (true);
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	}
	public void Rate(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	}
	public void More(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	}
	public void Sound(){
		HelperClass.SoundCheck = !HelperClass.SoundCheck;
		Debug.Log(HelperClass.SoundCheck);
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();


	}
	public void Quit(){
		Application.Quit();
	}
	public void Nope(){
		GameObject.Find("QuitPanel").GetComponent<TweenScale>().PlayReverse();
	}
}
