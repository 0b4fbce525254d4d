/*
 * Holds the drag handlers for the birth scene's tools, each starting its tool's Animator or
 * cursor. It also holds the fork counter and flag that every Fork instance reads and updates.
 * NextButton plays fireworks and swaps to the next level's UI.
 */
using UnityEngine;

public class BabyBornScript : MonoBehaviour {
    public TweenPosition marker;
    public Animator Scalpel;
    public UICursor cotton;
    bool animatorOnce;
    bool fork1AnimateOnce = false, fork2AnimateOnce = false;
    public int forForkScript = 0;
    public bool ForkAnimationPlayed;
    public Animator Fork1;
    public Animator Fork2;
    public GameObject ThisLevelUI;
    public GameObject NextLevelUI;
    void Start () {
        AdmobAddsCalling.showInterstitail();
        // Resets the counter that Fork.CallEvent increments, so a new run starts counting fork
        // events from zero.
        forForkScript = 0;
    }
	
    void OnEnable() {

     // This runs on every enable, so reactivating the object replays the marker tween.
     marker.PlayForward();
    }
	void Update () {
        
	}
    public void MarkerOnDrag() {
        marker.GetComponent<Animator>().enabled = true;
    }
    public void ScalpelOnDrag() {
        // The first drag only enables the Animator. Each later drag sets the RunScapal parameter
        // instead.
        if (!animatorOnce)
        {
            Scalpel.enabled = true;

            animatorOnce = true;

        }
        else {
            Scalpel.SetBool("RunScapal", true);
        
        }
    }
    public void CottonOnDrag()
    {
        cotton.enabled = true;

    }
    public void Fork1Drag() {
        // The flag stops repeated drag callbacks from doing anything after the first.
        if (!fork1AnimateOnce) {
            Fork1.enabled = true;

            fork1AnimateOnce = true;
        }

    }
    public void Fork2Drag()
    {
        if (!fork2AnimateOnce)
          {
              fork2AnimateOnce = true;
              Fork2.enabled = true;
          }

    }
    public void NextButton() {
        GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
        // When either reference is unassigned, the fireworks still play but the UI is not swapped.
        if (ThisLevelUI && NextLevelUI)
        {
            ThisLevelUI.SetActive(false);
            NextLevelUI.SetActive(true);
        }
        

        
    }
}
