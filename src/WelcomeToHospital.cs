using UnityEngine;
using System.Collections;

public class WelcomeToHospital : MonoBehaviour {
	/// <summary>
	/// Each flag fills one greeting sprite while set and drains it while clear.
	/// </summary>
	bool A1,A2,A3,A4;
	public GameObject  ThisLevelUI;
	public GameObject  NextLevelUI;
	public GameObject NextButton1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(A1)
		{
			// Fills 0.01 per frame, about 100 frames to full. Draining at 0.1 clears it in about
			// 10 frames.
			GameObject.Find("hiThere").GetComponent<UISprite>().fillAmount+=0.01f;
		}
		if(!A1)
		{
			GameObject.Find("hiThere").GetComponent<UISprite>().fillAmount-=0.1f;
		}
		if(!A2)
		{
			GameObject.Find("PinkabooHospital").GetComponent<UISprite>().fillAmount-=0.1f;
		}

		if(A2)
		{
			GameObject.Find("PinkabooHospital").GetComponent<UISprite>().fillAmount+=0.01f;
		}
		if(!A3)
		{
			GameObject.Find("GoodTime").GetComponent<UISprite>().fillAmount-=0.1f;
		}

		if(A3)
		{
			GameObject.Find("GoodTime").GetComponent<UISprite>().fillAmount+=0.01f;
		}

		// ClickNextButton has no drain branch, so once shown it stays.
		if(A4)
		{
			GameObject.Find("ClickNextButton").GetComponent<UISprite>().fillAmount+=0.01f;
		}
	}
	void  OnEnable  ()
	{
		// Restarts the greeting sequence on every enable.
		StartCoroutine(Wait());
	}
	/// <summary>
	/// Each line shows for 3 s, then 0.2 s separates it from the next. The next button appears with
	/// the second line. A4 is never cleared.
	/// </summary>
	IEnumerator Wait()
	{

		yield return new WaitForSeconds(.1f);
		A1 = true;
		yield return new WaitForSeconds(3);
		A1 = false;

		yield return new WaitForSeconds(.2f);
		A2 =true;
		NextButton1.SetActive(true);
		yield return new WaitForSeconds(3);
		A2 =false;

		yield return new WaitForSeconds(.2f);
		A3=true;
		yield return new WaitForSeconds(3);
		A3=false;

		yield return new WaitForSeconds(.2f);
		A4=true;
		yield return new WaitForSeconds(3);

	}
	public void NextButton()
	{
		GameObject.Find("Fireworks").GetComponent<AudioSource>().Play();
		NextLevelUI.SetActive(true);
		ThisLevelUI.SetActive(false);
	}
}
