/*
 * Goes on a draggable tool sprite and reacts when it enters a trigger. The object's own name
 * decides which trigger counts, for example RealTablets only with LipsTrigger. On a hit it stops
 * cursor following and its own collider, then sets a placed flag. Update reads that flag every
 * frame to ease the sprite toward a target transform. The hit also starts a coroutine that fires
 * the particle emitter after 2 s and calls ButtonEnable, which reads the scene's buttonCount to
 * unlock the next tool. The scene is looked up in OnEnable, so a MommyCheckUpScene must exist by
 * then.
 */
using UnityEngine;
using System.Collections;

public class MommyCheckUpTriggers : MonoBehaviour {
	/// <summary>
	/// Nothing here clears these flags, so the easing in Update goes on every frame after
	/// placement.
	/// </summary>
	bool tabletsPlaced;
	bool injectionPlaced;
	bool scopePlaced;
	bool thermometerPlaced;
	public Transform PositionPoint;
	public Transform InjectionPosition;
	public Transform ScopePosition;
	public Transform ThermometerPosition;
	MommyCheckUpScene scene;
	public ParticleEmitter FireWorks;
	// Use this for initialization
	void Start () {
	
	}
	void  OnEnable  ()
	{
		scene = FindObjectOfType <MommyCheckUpScene>();
	}
	// Update is called once per frame
	void Update () {
		if(tabletsPlaced)
		{
			// Moves a deltaTime*20 share of the remaining distance each frame, about a third at 60
			// fps. The sprite closes in on the point exponentially rather than over a fixed time.
			transform.position = Vector3.Lerp(transform.position,PositionPoint.position,Time.deltaTime*20);
			// Drains 0.01 per frame for as long as tabletsPlaced stays set, so the tablets vanish in
			// about 100 frames.
			GetComponent<UISprite>().fillAmount-=.01f;
		}
		if(injectionPlaced)
		{
			transform.position = Vector3.Lerp(transform.position,InjectionPosition.position,Time.deltaTime*2f);
			transform.rotation = Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,0,190),Time.deltaTime*2);
		}
		if(scopePlaced)
		{
			transform.position = Vector3.Lerp(transform.position,ScopePosition.position,Time.deltaTime*2);
		}
		if(thermometerPlaced)
		{
			transform.position = Vector3.Lerp(transform.position,ThermometerPosition.position,Time.deltaTime*10f);
			// The bar fill rises 0.01 per frame, so it takes about 100 frames to go from empty to
			// full.
			GameObject.Find("ThermometerBarFill").GetComponent<UISprite>().fillAmount+=.01f;
			// Quaternion.Lerp clamps t to 1. Below 100 fps, deltaTime*100 is already at least 1,
			// so the rotation snaps straight to 180 degrees.
			transform.rotation = Quaternion.Lerp(transform.rotation,Quaternion.Euler(0,0,180),Time.deltaTime*100f);
		}
	}
	void  OnTriggerEnter  (Collider collide)
	{
		if(collide.name == "LipsTrigger" && this.gameObject.name == "RealTablets")
		{
			tabletsPlaced=true;
			GetComponent<UICursor>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			// The emitter is moved to the lip marker first, so the emission in wait appears there.
			FireWorks.transform.position = GameObject.Find("MommyCheckUpLipPositionFireWorks").transform.position;
			StartCoroutine(wait());
		}
		if(collide.name == "InjectionPointTrigger" && this.gameObject.name == "RealInjection")
		{
			injectionPlaced=true;
			GetComponent<UICursor>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("InjectionPointTrigger").GetComponent<UISprite>().enabled = false;
			FireWorks.transform.position = GameObject.Find("MommyCheckUpInjectionPositionFireWorks").transform.position;
			StartCoroutine(wait());

		}
		if(collide.name == "SmallHeartBeatForDetection" && this.gameObject.name == "RealStethScope")
		{
			FireWorks.transform.position = GameObject.Find("MommyCheckUpStesscopePositionFireWorks").transform.position;
			// The coroutine is started before the flags are set. This order is harmless because it
			// waits 2 s before doing anything.
			StartCoroutine(wait());
			scopePlaced=true;
			GetComponent<UICursor>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("SmallHeartBeatForDetection").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("SmallHeartBeatForDetection").GetComponent<UISprite>().enabled = false;
			GameObject.Find("CroMachine").GetComponent<TweenScale>().PlayForward();
		}
		if(collide.name == "LipsTrigger" && this.gameObject.name == "RealMercuryThermometer")
		{
			FireWorks.transform.position = GameObject.Find("MommyCheckUpLipPositionFireWorks").transform.position;
			StartCoroutine(wait());
			thermometerPlaced=true;
			GetComponent<UICursor>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
		}
	}

	/// <summary>
	/// Waits 2 s, switches emission on, unlocks the next tool, then after 1 s more switches
	/// emission off.
	/// </summary>
	IEnumerator  wait  ()
	{
		yield return new WaitForSeconds(2);
		FireWorks.emit = true;
		ButtonEnable();
		yield return new WaitForSeconds(1);
		FireWorks.emit = false;
	}
	public void ButtonEnable()
	{
		// Worked case: after the injection is dragged, buttonCount is 2, so the stethoscope button
		// opens. Values outside 1 to 4 unlock nothing.
		if(scene.buttonCount==1)
		{
			scene.InjectionButton.isEnabled = true;
			scene.InjectionButton.GetComponentInChildren<Animator>().enabled = true;
			GameObject.Find("InjectionPointTrigger").GetComponent<UISprite>().enabled = true;
		}
		else if(scene.buttonCount==2)
		{
			scene.StescopeButton.isEnabled = true;
			scene.StescopeButton.GetComponentInChildren<Animator>().enabled = true;
		}
		else if(scene.buttonCount==3)
		{
			scene.ThermometerButton.isEnabled = true;
			scene.ThermometerButton.GetComponentInChildren<Animator>().enabled = true;
		}
		else if(scene.buttonCount==4)
		{
			scene.UltraSoundButton.isEnabled=true;
			scene.UltraSoundButton.GetComponentInChildren<Animator>().enabled=true;
		}
	}
}
