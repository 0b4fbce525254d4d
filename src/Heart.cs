using UnityEngine;

public class Heart : MonoBehaviour {

	public UISprite NextButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the next button, with no other condition checked here.
	/// </summary>
	public void NextButtonEnabled(){
		NextButton.enabled = true;
	}
}
