/*
 * Makes the cotton wipe away blood. Each blood object it touches is hidden and untagged, and
 * Update counts the remaining "blood" tags every frame. When none are left, it finishes the cotton
 * and slides both forks in.
 */
using UnityEngine;

public class CottonTriggerEnter : MonoBehaviour {
    bool justOnce=false;
    // Use this for initialization
    void Start() {
        AdmobAddsCalling.showInterstitail();
    }
	
	// Update is called once per frame
	void Update () {
     if(!justOnce){
        // The check passes only once every blood object has been untagged in OnTriggerEnter, or if
        // none existed at all.
        if (GameObject.FindGameObjectsWithTag("blood").Length < 1)
        {
                GetComponent<BoxCollider>().enabled = false;
            GetComponent<TweenScale>().PlayForward();
            GetComponent<UICursor>().enabled = false;
            GameObject.Find("Fork1").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Fork2").GetComponent<TweenPosition>().PlayForward();
            // Setting the flag stops the finish steps from replaying on later frames.
            justOnce=true;
        }
        }
	}
    void OnTriggerEnter(Collider collide)
    {
        if (collide.tag == "blood")
        {
            collide.gameObject.GetComponent<UISprite>().enabled = false;
            collide.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Untagging removes this object from the count that Update polls.
            collide.gameObject.tag = "Untagged";
        }

    }


}
