/*
 * Advances an eight-step stitching sequence as this collider touches Point1 through Point8. A
 * point counts only when Stiching.StichCount equals its number minus one, so touching points out
 * of order, or touching one twice, does nothing. Each valid hit moves to the next marker sprite,
 * sets the cut and stitch fills to fixed values and bursts the fireworks emitter for 0.1 s. The
 * eighth point ends the sequence: it fills the stitches fully, shows the NextButton sprite, stops
 * the parent following the cursor and plays the parent's scale tween.
 */
using UnityEngine;
using System.Collections;

public class StichingTriggers : MonoBehaviour {

	public UISprite p1;
	public UISprite p2;
	public UISprite p3;
	public UISprite p4;
	public UISprite p5;
	public UISprite p6;
	public UISprite p7;
	public UISprite p8;
	public UISprite Stiches;
	public UISprite cut;
	Stiching stiching;
	public ParticleEmitter fireWorks;
	// Use this for initialization
	void Start () {
		// Looked up once here. Every step then reads and writes this object's StichCount.
		stiching = FindObjectOfType<Stiching>();

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider collide)
	{
		if(collide.name == "Point1")
		{
			// Worked case: with StichCount 0, Point1 raises it to 1. A second touch of Point1 then
			// finds 1 and is ignored.
			if(stiching.StichCount ==0)
			{
				stiching.StichCount = 1;
				p2.enabled = true;
				p1.enabled = false;
				// The cut fill falls as the stitch fill rises. They cross at step 4, both at
				// 0.498, and end at 0 and 1.
				cut.fillAmount=0.726f;
				Stiches.fillAmount=0.234f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point2")
		{
			if(stiching.StichCount ==1)
			{
				stiching.StichCount = 2;
				p3.enabled = true;
				p2.enabled = false;
				cut.fillAmount=0.67f;
				Stiches.fillAmount=0.305f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point3")
		{
			if(stiching.StichCount ==2)
			{
				stiching.StichCount = 3;
				p4.enabled = true;
				p3.enabled = false;
				cut.fillAmount=0.573f;
				Stiches.fillAmount=0.408f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point4")
		{
			if(stiching.StichCount ==3)
			{
				stiching.StichCount = 4;
				p5.enabled = true;
				p4.enabled = false;
				cut.fillAmount=0.498f;
				Stiches.fillAmount=0.498f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point5")
		{
			if(stiching.StichCount ==4)
			{
				stiching.StichCount = 5;
				p6.enabled = true;
				p5.enabled = false;
				cut.fillAmount=0.414f;
				Stiches.fillAmount=0.579f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point6")
		{
			if(stiching.StichCount ==5)
			{
				stiching.StichCount = 6;
				p7.enabled = true;
				p6.enabled = false;
				cut.fillAmount=0.333f;
				Stiches.fillAmount=0.672f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point7")
		{
			if(stiching.StichCount ==6)
			{
				stiching.StichCount = 7;
				p8.enabled = true;
				p7.enabled = false;
				cut.fillAmount=0.236f;
				Stiches.fillAmount=0.775f;
				fireWorks.emit = true;
				StartCoroutine(wait());
			}
		}
		else if(collide.name == "Point8")
		{
			if(stiching.StichCount ==7)
			{
				stiching.StichCount = 8;
				p8.enabled = false;
				cut.fillAmount=0;
				Stiches.fillAmount=1;
				fireWorks.emit = true;
				GameObject.Find("NextButton").GetComponent<UISprite>().enabled= true;
				// Both calls rely on the parent having a UICursor and a TweenScale.
				transform.parent.GetComponent<UICursor>().enabled = false;
				transform.parent.GetComponent<TweenScale>().PlayForward();
				StartCoroutine(wait());
			}
		}
	}
	/// <summary>
	/// Each hit starts its own copy of this coroutine, and each copy switches emission off 0.1 s
	/// later.
	/// </summary>
	IEnumerator  wait  ()
	{
		yield return new WaitForSeconds(.1f);
		fireWorks.emit = false;
	}
}
