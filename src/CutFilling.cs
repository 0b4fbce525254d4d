/*
 * Grows the cut sprite's fill and the blood panel's alpha each frame once CutFill is called.
 */
using UnityEngine;

public class CutFilling : MonoBehaviour {
    private bool FillTheCut = false;
    public UISprite cutSprite;
    public UIPanel bloodDropPanel;
    public TweenPosition towel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(FillTheCut){
        // The step is per frame, so the speed depends on frame rate. Starting from 0, it takes
        // about 67 frames (1 / 0.015) to reach 1.
        cutSprite.fillAmount +=0.015f;
        bloodDropPanel.alpha +=0.015f;
            }
	}
    public void CutFill()
    {
        // Nothing in this class sets the flag back, so growth continues on every later frame.
        FillTheCut = true;
    }
    public void RunTowel() {
        towel.PlayForward();
    
    }
    void OnTriggerExit(Collider collide)
    {
    }
}
