/*
 * Lets a UI slider set the body's height. Start restores the slider and the body's y from the
 * saved "currentposition" value, and slider_changed moves the body and saves each new value.
 */
using UnityEngine;

public class aracyukseklik : MonoBehaviour {

	public GameObject body;
	public UnityEngine.UI.Slider Aracslider;

	void Start () 
	{
		Aracslider.value = PlayerPrefs.GetFloat("currentposition");
		
		Vector3 updatedPosition = body.transform.position;
		updatedPosition.y = PlayerPrefs.GetFloat("currentposition");
		body.transform.position = updatedPosition;
	}

	public void slider_changed(float newValue)
	{
		// Only y is replaced, so x and z keep the body's current values.
		Vector3 updatedPosition = body.transform.position;
		updatedPosition.y = newValue;
		body.transform.position = updatedPosition;

		PlayerPrefs.SetFloat("currentposition", newValue);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
