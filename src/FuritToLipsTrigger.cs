/*
 * Feeds a fruit to the mother. When the dragged fruit touches the object named LipsTrigger, it
 * stops following the cursor and glides to the lips while its fill shrinks. It also raises the
 * health bar and unlocks the next fruit according to MommyCareScene's ButtonCount, then briefly
 * emits fireworks.
 */
using UnityEngine;
using System.Collections;

public class FuritToLipsTrigger : MonoBehaviour {

	public Transform ApplePositionNearLips;
	public bool check;
	MommyCareScene scene;
	public ParticleEmitter fireworks;

	// Use this for initialization
	void Start () {
		check = false;
	}
	void OnEnable(){
		// The scene is looked up on enable, so EnableButton needs a MommyCareScene to exist by
		// then.
		scene =FindObjectOfType<MommyCareScene>();
			
	}
	
	// Update is called once per frame
	void Update () {
		if(check==true){
			// Each frame covers deltaTime*10 of the remaining gap, about a sixth at 60 fps; the
			// fill drops 0.01 per frame, so a full sprite empties in 100 frames.
			transform.position = Vector3.Lerp( transform.position , ApplePositionNearLips.position , Time.deltaTime*10f	);
			GetComponent<UISprite>().fillAmount -= 0.01f;
			GetComponent<UICursor>().enabled = false;
		}
	}
	void OnTriggerEnter(Collider collide)
	{
		if( collide.name == "LipsTrigger" ){
			GetComponent<BoxCollider>().enabled = false;
			GetComponent<UICursor>().enabled = false;
			check=true;
			EnableButton();
			StartCoroutine( Wait() );
		}
	}
	void EnableButton(){
		// Health rises 0.2 per step: ButtonCount 1 gives 0.2 and unlocks the strawberry, and so on
		// up to 5, which fills the bar and shows the next button.
		if(scene.ButtonCount==1){
			scene.Strawberry.enabled = true;
			scene.StrawberryButton.isEnabled =true;
			scene.HealthForegroundFilling.fillAmount= 0.2f;
		}
		else if( scene.ButtonCount == 2 ){
			scene.OrangeButton.isEnabled =true;
			scene.Orange.enabled = true;
			scene.HealthForegroundFilling.fillAmount= 0.4f;
		}
		else if( scene.ButtonCount == 3 ){
			scene.BananaButton.isEnabled =true;
			scene.Banana.enabled = true;
			scene.HealthForegroundFilling.fillAmount= 0.6f;
		}
		else if( scene.ButtonCount == 4 ){
			scene.CherryButton.isEnabled = true;
			scene.Cherry.enabled = true;
			scene.HealthForegroundFilling.fillAmount= 0.8f;
		}
		else if( scene.ButtonCount == 5 ){
			scene.HealthForegroundFilling.fillAmount= 1f;
			scene.NextButton.SetActive(true);
		}
	}

	IEnumerator  Wait(){
		yield return new WaitForSeconds (1f);
		fireworks.emit=true;
		yield return new WaitForSeconds (1f);
		fireworks.emit=false;
	}

}
