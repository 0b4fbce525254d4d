/*
 * Runs a step-by-step checkup screen. Each tool button's press handler plays the shared
 * "Fireworks" audio, disables its own button and animator, and tweens the tool sprite into view.
 * The matching OnDrag handler lets the sprite follow the cursor and records the step in
 * buttonCount. MommyCheckUpTriggers reads buttonCount once a tool reaches its target and unlocks
 * the next button, which gives the order tablets, injection, stethoscope, thermometer, ultrasound.
 * Later steps reach scene objects by name through GameObject.Find, so those names must match
 * active objects. The printer handler reveals the result sprites and the next button.
 */
using UnityEngine;

public class MommyCheckUpScene : MonoBehaviour {

	public GameObject ThisLevelUI;
	public GameObject NextLevelUI;
	public GameObject NextButton;
	public UISprite BackgroundMommy;
	public UISprite	UltraSoundMommy;
	//Buttons
	public UIButton TabletsButton;
	public UIButton StescopeButton;
	public UIButton InjectionButton;
	public UIButton ThermometerButton;
	public UIButton UltraSoundButton;
	//Tabel Sprite
	public TweenPosition TabletSprite;
	//Injection Sprite
	public TweenPosition InjectionSprite;
	//Stestscope
	public TweenPosition StescopeSprite;
	//Thermometer
	public TweenPosition ThermometerSprite;

	/// <summary>
	/// Holds the step number of the last dragged tool: 1 to 4, or 0 before any drag.
	/// MommyCheckUpTriggers.ButtonEnable turns this value into the next button to unlock, so the
	/// drag, not the press, decides what opens after a trigger hit.
	/// </summary>
	public int buttonCount;
	// Use this for initialization
	void Start () {

		buttonCount = 0;
	}
	void  OnEnable  ()
	{
		// Each time the object is enabled, only the tablets and ultrasound-2 buttons are left
		// untouched. The others wait until ButtonEnable opens them.
		StescopeButton.isEnabled = UltraSoundButton.isEnabled = ThermometerButton.isEnabled = InjectionButton.isEnabled = false;
	}

	// Update is called once per frame
	void Update () {
		// The sprites are chosen again every frame from HelperClass.Mommy. Any value other than 1
		// or 2 leaves whatever sprite names were already set.
		if(HelperClass.Mommy==1)
		{
			BackgroundMommy.spriteName = "Brunette-Woman-Screen";
			UltraSoundMommy.spriteName = "Brown Haired Woman On Bed (Effect Edit)";
		}
		if(HelperClass.Mommy==2)
		{
			BackgroundMommy.spriteName = "Blonde-Woman-Screen";
			UltraSoundMommy.spriteName = "Yellow Haired Woman On Bed (Effect Edit)";
		}
	}
	public void NextButtonFunc()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// The sound plays either way, but the screens switch only when both references are
		// assigned.
		if(ThisLevelUI!=null && NextLevelUI !=null)
		{
			ThisLevelUI.SetActive(false);
			NextLevelUI.SetActive(true);
		}
	}
	public void TabletButtonOnPress()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		TabletSprite.PlayForward();
		TabletsButton.isEnabled = false;
		TabletsButton.GetComponentInChildren<Animator>().enabled = false;
	}
	public void TabletOnDrag()
	{
		TabletSprite.GetComponent<UICursor>().enabled = true;
		buttonCount = 1;
	}
	public void InjectionButtonOnPress()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		InjectionSprite.PlayForward();
		InjectionButton.isEnabled = false;
		InjectionButton.GetComponentInChildren<Animator>().enabled = false;
	}

	public void InjectionOnDrag()
	{
		InjectionSprite.GetComponent<UICursor>().enabled = true;
		buttonCount = 2;
	}
	public void StestscapeButtonOnPress()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Plays the injection sprite's scale tween forward, then shows the heartbeat sprite that
		// the stethoscope's trigger handler checks for by name.
		InjectionSprite.GetComponent<TweenScale>().PlayForward();
		StescopeButton.isEnabled = false;
		StescopeButton.GetComponentInChildren<Animator>().enabled = false;
		StescopeSprite.PlayForward();
		GameObject.Find("SmallHeartBeatForDetection").GetComponent<UISprite>().enabled = true;

	}
	public void StestscapeOnDrag()
	{
		StescopeSprite.GetComponent<UICursor>().enabled = true;
		buttonCount = 3;
	}
	public void ThermometerButtonOnPress()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Reverses the CroMachine scale tween that MommyCheckUpTriggers plays forward when the
		// stethoscope reaches the heartbeat target.
		GameObject.Find("CroMachine").GetComponent<TweenScale>().PlayReverse();
		StescopeSprite.GetComponent<TweenAlpha>().PlayForward();
		ThermometerButton.isEnabled = false;
		ThermometerButton.GetComponentInChildren<Animator>().enabled = false;
		ThermometerSprite.PlayForward();
		GameObject.Find("ThermometerBar").GetComponent<TweenScale>().PlayForward();
	}
	public void ThermometerOnDrag()
	{
		ThermometerSprite.GetComponent<UICursor>().enabled = true;
		buttonCount = 4;
	}
	public void UltraSoundButtonOnPress()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		// Reverses the ThermometerBar tween started in ThermometerButtonOnPress.
		GameObject.Find("ThermometerBar").GetComponent<TweenScale>().PlayReverse();
		ThermometerSprite.GetComponent<TweenScale>().PlayForward();
		UltraSoundButton.isEnabled = false;
		UltraSoundButton.GetComponentInChildren<Animator>().enabled = false;
		GameObject.Find("UltraSoundSystemPanel").GetComponent<TweenScale>().PlayForward();
	}
	public void UltraSoundButton2OnPress()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		GameObject.Find("UltraSoundButton2").GetComponent<UIButton>().isEnabled = false;
		GameObject.Find("UltraSoundButton2").GetComponentInChildren<Animator>().enabled = false;
		// Turning on the Scanner's BoxCollider is what lets its trigger contacts happen. Its
		// sprite alone would only make it visible.
		GameObject.Find("Scanner").GetComponent<UISprite>().enabled = true;
		GameObject.Find("Scanner").GetComponent<BoxCollider>().enabled = true;
	}
	public void ScannerOnDrag()
	{
		// Unlike the other drag handlers, this one leaves buttonCount unchanged.
		GameObject.Find("Scanner").GetComponent<UICursor>().enabled = true;
	}
	public void PrinterButton()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		GameObject.Find("PrintedImage").GetComponent<TweenPosition>().PlayForward();
		GameObject.Find("PrintedImage").GetComponent<UISprite>().enabled = true;
		GameObject.Find("BabyisHealthy").GetComponent<UISprite>().enabled = true;
		// Finds the next button by name rather than through the NextButton field.
		GameObject.Find("NextButton").GetComponent<UISprite>().enabled = true;
	}
}
