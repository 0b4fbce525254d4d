/*
 * Shows an interstitial through AdmobAddsCalling on start and lets the player pick one of two
 * mothers, storing the pick in HelperClass.Mommy before moving to the next level's UI.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour {
	public GameObject ThisLevelUI;
	public GameObject NextLevelUI;

	// Use this for initialization
	void Start () {
		AdmobAddsCalling.showInterstitail ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Character1Selected(){
		// HappFamilyScene reads this value to choose its end-screen background.
		HelperClass.Mommy = 1;
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		if (ThisLevelUI && NextLevelUI) {
			ThisLevelUI.SetActive (false);
			NextLevelUI.SetActive (true);
		}
	}
	public void Character2Selected(){
		HelperClass.Mommy = 2;
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		if (ThisLevelUI && NextLevelUI) {
			ThisLevelUI.SetActive (false);
			NextLevelUI.SetActive (true);
		}
	}
}
