using UnityEngine;

/// <summary>
/// Static fields carry choices between screens; SoundCheck starts true.
/// </summary>
public class HelperClass : MonoBehaviour {
	public static bool SoundCheck = true;
	public static int ShirtOrPamper;
	public static int Mommy;
	public static int count;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
