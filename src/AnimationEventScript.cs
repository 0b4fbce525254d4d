/*
 * Drives the scissors-cut step. Start caches scene components by object name, and an animation
 * event later calls EventOnCeasorAnimation. That call shows the closed-scissors sprite and starts
 * a coroutine that finishes the step half a second later.
 */
using UnityEngine;
using System.Collections;

public class AnimationEventScript : MonoBehaviour {
    UISprite Ceasor;
    TweenPosition Umbilical;
    TweenScale Forcep1,Forcep2;
    UIButton Bandage;
    UISprite BloodDrop;
	void Start () {
        // Each lookup needs an active object with exactly this name and component, or the
        // coroutine later hits a null reference.
        Ceasor = GameObject.Find("CeasorSprite").GetComponent<UISprite>();
        Umbilical = GameObject.Find("Umbilical").GetComponent<TweenPosition>();
        Forcep1 = GameObject.Find("Forcep1").GetComponent<TweenScale>();
        Forcep2 = GameObject.Find("Forcep2").GetComponent<TweenScale>();
        Bandage = GameObject.Find("bandage").GetComponent<UIButton>();
        BloodDrop = GameObject.Find("BloodDrop").GetComponent<UISprite>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void EventOnCeasorAnimation()
    {
        Ceasor.spriteName = "Scissors Closed";
        // The coroutine's half-second delay keeps the closed sprite visible before the step
        // completes.
        StartCoroutine(Wait());
    }
    IEnumerator Wait(){
        yield return new WaitForSeconds(0.5f);
        Umbilical.PlayForward();
        Ceasor.spriteName = "Scissors Open";
        BloodDrop.enabled = true;
        // The Animator is turned off first so it does not override the scale tween played next.
        Forcep1.GetComponent<Animator>().enabled = false;
        Forcep1.PlayForward();
        Forcep2.PlayForward();
        Ceasor.GetComponent<TweenScale>().PlayForward();
        // Enabling the bandage button is the last step, so it becomes usable only after the cut
        // finishes.
        Bandage.isEnabled = true;
    
    }
}
