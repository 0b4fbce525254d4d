/*
 * Runs one scene where five fruits (apple, strawberry, orange, banana, cherry) each have an
 * animator, a button and a tweened sprite. When the object is enabled, it picks a background from
 * HelperClass.Mommy, disables the other four fruits' animators and buttons (leaving the apple's
 * untouched), and shows a Chartboost interstitial. Each fruit's button handler plays the fireworks
 * sound, disables that button and its animator, and plays the sprite tween forward. Each drag
 * handler turns on the sprite's UICursor and records that fruit's position in ButtonCount. Next
 * swaps this level's UI for the next one.
 */
using UnityEngine;
using ChartboostSDK;

public class MommyCareScene : MonoBehaviour {

public UISprite Background;

public Animator Apple;
public Animator Strawberry;
public Animator Orange;
public Animator Banana;
public Animator Cherry;

public UIButton AppleButton;
public UIButton StrawberryButton;
public UIButton OrangeButton;
public UIButton BananaButton;
public UIButton CherryButton;

public TweenPosition AppleSprite;
public TweenPosition StrawberrySprite;
public TweenPosition OrangeSprite;
public TweenPosition BananaSprite;
public TweenPosition CherrySprite;

/// <summary>
/// Holds the position of the last fruit sprite dragged, from apple 1 to cherry 5, and is reset to 0
/// in Start.
/// </summary>
public int ButtonCount= 0;
public UISprite HealthForegroundFilling;
void Start ()
{
	ButtonCount=0;
}

public GameObject ThisLevelUI;
public GameObject NextLevelUI;
public GameObject NextButton;
void OnEnable ()
{

	// Any Mommy value other than 1 or 2 keeps whatever background sprite was already set.
	if(HelperClass.Mommy==1)
	{
		Background.spriteName="Brunette-Woman-Screen1";
	}
	if(HelperClass.Mommy==2)
	{
		Background.spriteName="Blonde-Woman-Screen1";
	}
	Cherry.enabled=false;
	Banana.enabled=false;
	Orange.enabled=false;
	Strawberry.enabled=false;

	CherryButton.isEnabled = false;
	BananaButton.isEnabled = false;
	OrangeButton.isEnabled = false;
	StrawberryButton.isEnabled = false;
	
	// An interstitial is requested on every enable, not only the first.
	Chartboost.showInterstitial(CBLocation.Default);
}

void Update () 
{
}

public void OnAppleButtonPress()
{
	// GameObject.Find looks up the object by name on each press; if no active object named
	// Fireworks exists, the call throws before the button is disabled.
	GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	AppleButton.isEnabled=false;
	Apple.enabled = false;
	AppleSprite.PlayForward();
}

public void OnAppleSpriteDrag()
{
	// Nothing in this class turns the cursor component back off.
	AppleSprite.GetComponent<UICursor>().enabled = true;
	ButtonCount = 1 ;
}

public void OnStrawberryButtonPress()
{
	GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	StrawberryButton.isEnabled=false;
	Strawberry.enabled = false;
	StrawberrySprite.PlayForward();
}

public void OnStrawberrySpriteDrag()
{
	StrawberrySprite.GetComponent<UICursor>().enabled = true;
	ButtonCount = 2 ;
}

public void OnOrangeButtonPress()
{
	GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	OrangeButton.isEnabled=false;
	Orange.enabled = false;
	OrangeSprite.PlayForward();
}

public void OnOrangeSpriteDrag()
{
	OrangeSprite.GetComponent<UICursor>().enabled = true;
	ButtonCount = 3 ;
}

public void OnBananaButtonPress()
{
	GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	BananaButton.isEnabled=false;
	Banana.enabled = false;
	BananaSprite.PlayForward();
}

public void OnBananaSpriteDrag()
{
	BananaSprite.GetComponent<UICursor>().enabled = true;
	ButtonCount = 4 ;
}

public void OnCherryButtonPress()
{
	GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	CherryButton.isEnabled=false;
	Cherry.enabled = false;
	CherrySprite.PlayForward();
}

public void OnCherrySpriteDrag()
{
	CherrySprite.GetComponent<UICursor>().enabled = true;
	ButtonCount = 5 ;
}
public void Next( )
{
	GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
	// Both references must be assigned; otherwise only the sound plays and the active UI stays the
	// same.
	if(ThisLevelUI&&NextLevelUI)
	{
		NextLevelUI.SetActive(true);
		ThisLevelUI.SetActive(false);

	}
}

}
