/*
 * Holds the stitch progress counter that StichingTriggers advances, starts the stitching machine
 * tween on each enable, lets the machine follow the cursor on drag, and switches to the next UI on
 * Next.
 */
using UnityEngine;

public class Stiching : MonoBehaviour {
	public TweenPosition StichingMachine;
	public int StichCount;
	public GameObject NextLevelUI;
	public GameObject ThisLevelUI;

	// Use this for initialization
	void Start () {


		// Reset only in Start, not in OnEnable, so the count survives a disable and re-enable.
		StichCount=0;

	}
	void  OnEnable  ()
	{
		StichingMachine.PlayForward();
	}

	// Update is called once per frame
	void Update () {
		
	}
	public void StichedMachineOnDarg()
	{
		
		StichingMachine.GetComponent<UICursor>().enabled = true;
	}

	public void Next()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		if(ThisLevelUI!=null && NextLevelUI!=null)
		{
			NextLevelUI.SetActive(true);
			ThisLevelUI.SetActive(false);
		}
	}
}
