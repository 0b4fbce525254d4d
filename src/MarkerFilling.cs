/*
 * Fills seven sprites in sequence. Each FillN method sets its own flag, and from then on Update
 * adds 0.1 per frame to the matching FilledSprites entry. OnComplete sends the scalpel in.
 */
using UnityEngine;

public class MarkerFilling : MonoBehaviour {
    bool fill1=false, fill2=false,fill3=false,fill4=false,fill5=false,fill6=false,fill7=false;
    float timer;
    /// <summary>
    /// It must hold at least as many entries as the highest FillN that is called, otherwise Update
    /// throws an index error.
    /// </summary>
    public UISprite[] FilledSprites;
	// Use this for initialization
	void Start () {

        timer = 0.1f;
	}
	
	// Update is called once per frame
	void Update () {
	    
	    if(fill1){
            // Starting from 0, the fill reaches 1 after 10 frames, and the flag is never cleared.
            FilledSprites[0].fillAmount+=0.1f;
    }
        if (fill2)
        {
            FilledSprites[1].fillAmount += 0.1f;
        }
        if (fill3)
        {
            FilledSprites[2].fillAmount += 0.1f;
        }
        if (fill4)
        {
            FilledSprites[3].fillAmount += 0.1f;
        }
        if (fill5)
        {
            FilledSprites[4].fillAmount += 0.1f;
        }
        if (fill6)
        {
            FilledSprites[5].fillAmount += 0.1f;
        }
        if (fill7)
        {
            FilledSprites[6].fillAmount += 0.1f;
        }

}
    public void FillOne()
    {
        fill1 = true;
        
    }
    public void Fill2() {fill2=true;
    
    }
    public void Fill3() { fill3 = true;
    
    }
    public void Fill4() { fill4 = true;
    
    }
    public void Fill5() { fill5 = true;
    
    }
    public void Fill6() { fill6 = true;
    
    }
    public void Fill7() { fill7 = true;
    
    }
    public void OnComplete() {
        // The object must be named exactly "Scalpel" and carry a TweenPosition.
        GameObject.Find("Scalpel").GetComponent<TweenPosition>().PlayForward();
    }
}
