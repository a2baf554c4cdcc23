/*
 * Makes the notenought text blink by driving its alpha with a sine of time.
 */
using UnityEngine;

public class yanmasonme : MonoBehaviour {

	public GUIText notenought;

	void Start () 
	{
	}

	void Update () 
	{
		Color renk = notenought.color;
		renk.a = Mathf.Sin(Time.time * 5);
		notenought.color = renk;
	}
}
