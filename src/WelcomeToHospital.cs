/*
 * Plays an intro in which four text sprites fill in one after another. The Wait coroutine sets and
 * clears flags over time, and Update adjusts each fill every frame from those flags. A set flag
 * raises a fill by 0.01 per frame, while a cleared one lowers it by 0.1, so text wipes out ten
 * times faster than it wipes in. The coroutine restarts on every enable, and NextButton swaps to
 * the next UI.
 */
using UnityEngine;
using System.Collections;

public class WelcomeToHospital : MonoBehaviour {
	bool fillHiThere,fillPinkabooHospital,fillGoodTime,fillClickNextButton;
	public GameObject  ThisLevelUI;
	public GameObject  NextLevelUI;
	public GameObject NextButton1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(fillHiThere)
		{
			// At 60 fps the 3 s window is 180 frames, and about 100 of them reach full fill. At
			// lower frame rates the text may never fill completely.
			GameObject.Find("hiThere").GetComponent<UISprite>().fillAmount+=0.01f;
		}
		if(!fillHiThere)
		{
			GameObject.Find("hiThere").GetComponent<UISprite>().fillAmount-=0.1f;
		}
		if(!fillPinkabooHospital)
		{
			GameObject.Find("PinkabooHospital").GetComponent<UISprite>().fillAmount-=0.1f;
		}

		if(fillPinkabooHospital)
		{
			GameObject.Find("PinkabooHospital").GetComponent<UISprite>().fillAmount+=0.01f;
		}
		if(!fillGoodTime)
		{
			GameObject.Find("GoodTime").GetComponent<UISprite>().fillAmount-=0.1f;
		}

		if(fillGoodTime)
		{
			GameObject.Find("GoodTime").GetComponent<UISprite>().fillAmount+=0.01f;
		}

		// ClickNextButton has only a rising branch, so its fill is never lowered.
		if(fillClickNextButton)
		{
			GameObject.Find("ClickNextButton").GetComponent<UISprite>().fillAmount+=0.01f;
		}
	}
	void  OnEnable  ()
	{
		StartCoroutine(Wait());
	}
	/// <summary>
	/// Each line shows for 3 s, then 0.2 s separates it from the next. The next button appears with
	/// the second line. fillClickNextButton is never cleared.
	/// </summary>
	IEnumerator Wait()
	{

		yield return new WaitForSeconds(.1f);
		fillHiThere = true;
		yield return new WaitForSeconds(3);
		fillHiThere = false;

		yield return new WaitForSeconds(.2f);
		fillPinkabooHospital =true;
		NextButton1.SetActive(true);
		yield return new WaitForSeconds(3);
		fillPinkabooHospital =false;

		yield return new WaitForSeconds(.2f);
		fillGoodTime=true;
		yield return new WaitForSeconds(3);
		fillGoodTime=false;

		yield return new WaitForSeconds(.2f);
		fillClickNextButton=true;
		yield return new WaitForSeconds(3);

	}
	public void NextButton()
	{
		// Unlike the other screens, nothing here checks the two UI references for null before
		// switching.
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		NextLevelUI.SetActive(true);
		ThisLevelUI.SetActive(false);
	}
}
