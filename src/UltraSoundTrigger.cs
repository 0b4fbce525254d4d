/*
 * Counts five seconds of contact with WomenTummy and shows the baby sprite while in contact.
 * Leaving stops the countdown but keeps the remaining time, so time adds up across separate
 * passes. Once the timer drops below zero, it hides and disables the Scanner, hides the baby
 * sprite and shows the printer button.
 */
using UnityEngine;

public class UltraSoundTrigger : MonoBehaviour {

	public GameObject PrinterButton;
	float timer;
	bool scanning;
	// Use this for initialization
	void Start () {
		timer = 5;
		scanning = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(scanning)
		{
			// Worked case: 3 s of contact, then an exit, then a re-entry leaves only 2 s more to
			// go.
			timer-=Time.deltaTime;
			if(timer<0)
			{
				GameObject.Find("Scanner").GetComponent<UICursor>().enabled = false;
				GameObject.Find("Scanner").GetComponent<UISprite>().enabled = false;
				GameObject.Find("Scanner").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("BabyInScanner").GetComponent<UISprite>().enabled = false;
				PrinterButton.SetActive(true);
				// The timer is not reset and stays below zero, so any later enter would finish the
				// scan again on the next frame.
				scanning=false;
			}
		}
	}
	void OnTriggerEnter(Collider collide)
	{
		if(collide.name == "WomenTummy")
		{
			scanning =true;
			GameObject.Find("BabyInScanner").GetComponent<UISprite>().enabled = true;
		}
	}
	void OnTriggerStay(Collider collide)
	{
		if(collide.name == "WomenTummy")
		{
			// Runs on every physics step during contact and keeps the baby sprite switched on.
			GameObject.Find("BabyInScanner").GetComponent<UISprite>().enabled = true;
		}
	}
	void OnTriggerExit(Collider collide)
	{
		if(collide.name == "WomenTummy")
		{
			scanning =false;
			GameObject.Find("BabyInScanner").GetComponent<UISprite>().enabled = false;
		}
	}
}
