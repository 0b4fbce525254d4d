/*
 * Fades the baby out while any collider touches this trigger. After five seconds of contact in
 * total, it disables the towel and the baby's collider and enables the CheckUp button.
 */
using UnityEngine;

public class WashingBabyTrigger : MonoBehaviour {

	bool cleaning ;
	float timer ;
	UIPanel babyPanel ;
	// Use this for initialization
	void Start () {
		cleaning = false;
		timer = 5f;
		babyPanel = GameObject.Find("BabyMainPanel").GetComponent<UIPanel>();
	}
	
	// Update is called once per frame
	void Update () {
		if (cleaning == true) {
			timer -= Time.deltaTime ;
			// Alpha is timer/5, so after 2 s of contact it is 0.6; the timer is not reset on exit,
			// so separate contacts add up.
			babyPanel.alpha = timer/5f ;
			if(timer<0f){
				GameObject.Find("BabyMain").GetComponent<BoxCollider>().enabled =false ;
				GameObject.Find("TowelSprite").GetComponent<BoxCollider>().enabled =false ;
				GameObject.Find("TowelSprite").GetComponent<UICursor>().enabled =false;
				GameObject.Find("TowelSprite").GetComponent<TweenScale>().PlayForward();
				GameObject.Find("CheckUp").GetComponent<UIButton>().isEnabled = true;
				cleaning = false;
			}
		}
	}
	void OnTriggerEnter(Collider collide)
	{
		cleaning = true;
	}
	void OnTriggerStay(Collider collide)
	{
		cleaning = true;
	}
	void OnTriggerExit(Collider collide)
	{
		cleaning = false;
	}
}
