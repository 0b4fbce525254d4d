/*
 * Moves the injection into place. After it first touches the object named InjectionSpot, it stops
 * following the cursor and unlocks the Towel button. Every later frame then eases its parent
 * toward the spot and turns it toward -136.2 degrees about z.
 */
using UnityEngine;

public class TriggerEnter : MonoBehaviour {

	public bool check;
	Vector3 pos;
	public Transform parentObject;
	public Camera UiCamera;
	public Transform InjectionSpot;
	// Use this for initialization
	void Start () {
		check = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(check == true){

			GameObject.Find("bandage").GetComponent<UIButton>().isEnabled = false;
			parentObject.position = Vector3.Lerp ( parentObject.position , InjectionSpot.position , (Time.deltaTime)	);
			transform.rotation = Quaternion.Lerp( transform.rotation , Quaternion.Euler(0f ,0f ,(-136.2f)) , Time.deltaTime * 4f	);
			
		}
	}
	void OnTriggerEnter(Collider collide)
	{
		// check makes this fire once, and BabyCheckUp.BandageOnDrag also reads it.
		if( check == false && collide.name =="InjectionSpot" ){
			GetComponent<UICursor>().enabled=false;
			check = true;
			GameObject.Find("Towel").GetComponent<UIButton>().isEnabled=true;
		}
	}

}
