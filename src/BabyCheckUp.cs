/*
 * Runs the baby check-up level as a chain of tool steps. Each public method is a UI callback that
 * plays the click sound on the object named Fireworks, starts a tween or animator on a tool
 * sprite, and switches off or on the buttons that gate the next step. Start disables the other
 * tool buttons and leaves ForcepRealButton untouched, so the forceps come first. Dragging both
 * forceps unlocks Ceasor, and a bandage drag unlocks Injection, while TriggerEnter and
 * WashingBabyTrigger enable the Towel and CheckUp buttons by name. CheckUpButtonPress finishes
 * with a timed coroutine, and NextButton swaps to the next level's UI.
 */
using UnityEngine;
using System.Collections;

public class BabyCheckUp : MonoBehaviour {

	public TweenPosition Forcep1;
	public TweenPosition Forcep2;
	public TweenPosition CeasorSprite;
	public TweenPosition BandageSprite;
	public TweenPosition InjectionSprite;
	public TweenPosition TowelSprite;
	public UIButton ForcepRealButton;
	public UIButton Ceasor;
	public UIButton Bandage;
	public UIButton Injection;
	public UIButton Cotton;
	public UIButton checkup;
	public UISprite HappyBaby;
	/// <summary>
	/// Set on the first InjectionOnDrag so later drag callbacks do not turn the cursor-follow on
	/// again.
	/// </summary>
	bool OnlyOnceForInjectionOnDrag;
	public GameObject ThisLevelUI;
	public GameObject NextLevelUI;
	/// <summary>
	/// Counts forcep drag callbacks; Ceasor unlocks when it equals 2.
	/// </summary>
	int forcepCount;
	// Use this for initialization
	void Start () {
		OnlyOnceForInjectionOnDrag = false;
		HappyBaby.alpha = 0f;
		forcepCount = 0;
		Ceasor.isEnabled = false;
		Bandage.isEnabled = false;
		Injection.isEnabled = false;
		Cotton.isEnabled = false;
		checkup.isEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CeasorButton(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		CeasorSprite.PlayForward ();
		Ceasor.isEnabled = false;
	}
	public void ForcepButton(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		ForcepRealButton.isEnabled = false;
		Forcep1.PlayForward();
		Forcep2.PlayForward();
	}
	public void Forcep1OnDrag(){
		forcepCount ++;
		// Example: Forcep1OnDrag makes the count 1 and Forcep2OnDrag makes it 2, which unlocks
		// Ceasor; because the test is equality, a third call does not unlock it again.
		if (forcepCount ==2 ) {
			EnableCeasorButton();
		}
		// Enabling the Animator starts its clip, and disabling this forcep's own button stops it
		// from being used again.
		Forcep1.GetComponent<Animator>().enabled=true;
		Forcep1.GetComponent<UIButton>().isEnabled = false;
	}
	public void Forcep2OnDrag(){
		forcepCount ++;
		if (forcepCount ==2 ) {
			EnableCeasorButton();
		}
		Forcep2.GetComponent<Animator>().enabled=true;
		Forcep2.GetComponent<UIButton>().isEnabled = false;
	}
	public void CeasorOnDrag(){
		CeasorSprite.GetComponent<Animator>().enabled=true;
	}
	void EnableCeasorButton(){
		// Keeps Bandage off while Ceasor is the active step.
		Bandage.isEnabled = false;
		Ceasor.isEnabled = true;
	}
	public void BandageOnDrag(){
		BandageSprite.GetComponent<Animator>().enabled=true;
		// Injection unlocks only while the injection has not yet reached its spot, read from the
		// first TriggerEnter found in the scene.
		if( FindObjectOfType<TriggerEnter>().check ==false ){
			Injection.isEnabled = true;
		}
	}
	public void BandageButtonPress(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		BandageSprite.PlayForward();
		Bandage.isEnabled = false;
		// Turning off the CeasorSprite collider stops that tool from taking more touches once the
		// bandage step starts.
		GameObject.Find("CeasorSprite").GetComponent<BoxCollider>().enabled = false;
	}
	public void InjectionButtonPress(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		InjectionSprite.PlayForward ();
		// Showing the spot sprite gives TriggerEnter the drop target it checks for by name.
		GameObject.Find("InjectionSpot").GetComponent<UISprite>().enabled = true;
		GameObject.Find("bandageSprite").GetComponent<BoxCollider>().enabled = false;
		Injection.isEnabled=false;
	}
	public void InjectionOnDrag(){

		// The guard means the cursor component is switched on at most once per run of this script.
		if( OnlyOnceForInjectionOnDrag ==false ){
			InjectionSprite.GetComponent<UICursor>().enabled = true;
			OnlyOnceForInjectionOnDrag = true;
		}
	}
	public void TowelButtonPress(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Colliders on the injection and its spot are turned off so the finished step takes no
		// more touches, and the spot is hidden before the towel tween plays.
		GameObject.Find("InjectionSprite").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("InjectionSpot").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("InjectionSpot").GetComponent<UISprite>().enabled = false;
		TowelSprite.PlayForward();
		Cotton.isEnabled=false;
		InjectionSprite.GetComponent<TweenScale>().PlayForward ();
	}
	public void TowelOnDrag(){
		TowelSprite.GetComponent<UICursor>().enabled=true;
	}
	public void CheckUpButtonPress(){
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		GameObject.Find ("StethoScope").GetComponent<TweenPosition> ().PlayForward ();
		// The stethoscope tween starts at once, and the coroutine times the rest.
		StartCoroutine (CheckUpCoroutine ());
	}
	/// <summary>
	/// Runs about five seconds. At 1 s the happy face fades and the heart shows and animates, at 2
	/// s the Baby object fades, and at 5 s the stethoscope returns and CheckUp is disabled.
	/// </summary>
	IEnumerator CheckUpCoroutine(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("BabyHappy").GetComponent<TweenAlpha> ().PlayForward ();
		GameObject.Find ("Heart").GetComponent<UISprite> ().enabled = true;
		GameObject.Find ("Heart").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Baby").GetComponent<TweenAlpha> ().PlayForward ();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("StethoScope").GetComponent<TweenPosition> ().PlayReverse ();
		checkup.isEnabled = false;
	}
	public void NextButton () {
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Switches only when both level roots are assigned; otherwise only the sound plays.
		if (ThisLevelUI && NextLevelUI) {
			ThisLevelUI.SetActive (false);
			NextLevelUI.SetActive (true);
		}
	}

}
