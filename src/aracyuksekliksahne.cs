/*
 * Applies the saved "currentposition" height to the body's y at start, keeping its x and z.
 */
using UnityEngine;

public class aracyuksekliksahne : MonoBehaviour {

	public GameObject body;

	void Start () 
	{
		Vector3 updatedPosition = body.transform.position;
		updatedPosition.y = PlayerPrefs.GetFloat("currentposition");
		body.transform.position = updatedPosition;
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
