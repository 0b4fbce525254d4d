using UnityEngine;

public class HappFamilyScene : MonoBehaviour {

	public UISprite Background ;
	public ParticleEmitter FireWorks;

	// Use this for initialization
	void Start () {	
		UnityAdsHelper.ShowAd ();
	}
	void OnEnable(){
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
		FireWorks.emit = true;

		// Each mother gets her own background sprite here.
		if (HelperClass.Mommy == 1) {
			Background.spriteName="Brown Hair End Screen";
		}
		else if (HelperClass.Mommy == 2) {
			Background.spriteName="Yellow Hair End Screen";
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
