/*
 * Lets the player dress the baby. The shirt and pamper buttons store the chosen garment in the
 * static HelperClass.ShirtOrPamper, and each colour button then swaps the sprite name on whichever
 * garment that value selects. Because the choice lives in a static field, it outlasts this level's
 * UI. NextButton hides this level and shows the next one.
 */
using UnityEngine;

public class BabyClothes : MonoBehaviour {

	public UISprite Pamper;
	public UISprite TShirt;
	public GameObject ThisLevelUI;
	public GameObject NextLevelUI;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnEnable(){
	}
	public void ShirtEnableButton(){
				GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();

		TShirt.enabled = true;
		// 1 means shirt and 2 means pamper; the colour methods test only these two values.
		HelperClass.ShirtOrPamper =1;
	}
	public void PamperEnableButton(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Unlike the shirt button, this only sets the mode and leaves the Pamper sprite's enabled
		// state as it is.
		HelperClass.ShirtOrPamper =2;
	}
	public void RedColor(){
		// If no garment has been chosen yet, ShirtOrPamper keeps its static default of 0, so
		// neither branch runs and no sound plays; every colour method below follows the same rule.
		if (HelperClass.ShirtOrPamper == 1) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			TShirt.spriteName="Red-Shirt_03";
		}
		else if (HelperClass.ShirtOrPamper == 2) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			Pamper.spriteName="Pamper-Red_03";
		}
	}
	public void GreenColor(){
		if (HelperClass.ShirtOrPamper == 1) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			TShirt.spriteName="Green-Shirt_03";
		}
		else if (HelperClass.ShirtOrPamper == 2) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			Pamper.spriteName="Pamper-Green_03";
		}
	}
	public void YellowColor(){
		if (HelperClass.ShirtOrPamper == 1) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			TShirt.spriteName="Light-Yellow-Shirt_03";
		}
		else if (HelperClass.ShirtOrPamper == 2) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			Pamper.spriteName="Pamper-Yellow_03";
		}
	}
	public void BlueColor(){
		if (HelperClass.ShirtOrPamper == 1) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			TShirt.spriteName="Blue-Plain-Shirt_03_03";
		}
		else if (HelperClass.ShirtOrPamper == 2) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			Pamper.spriteName="Pamper_03";
		}
	}
	public void PurpleColor(){
		if (HelperClass.ShirtOrPamper == 1) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			TShirt.spriteName="Purple-Shirt-WIth-Star_03";
		}
		else if (HelperClass.ShirtOrPamper == 2) {
			GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
			Pamper.spriteName="Purple-Pamper_03";
		}
	}
	public void NextButton(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Both level fields must be assigned here, since SetActive is called on them without a
		// check.
		ThisLevelUI.SetActive (false);
		NextLevelUI.SetActive (true);
	}
}
