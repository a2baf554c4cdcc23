/*
 * Applies a camber angle to four wheels from a slider and keeps it in PlayerPrefs under
 * "currentrotation". Start restores the slider and the wheels from the saved value, and
 * slider_changed saves and applies each new value. Right wheels (RR, FR) get the angle on z and
 * left wheels (RL, FL) its negative, so a value of 5 sets the right side to 5 degrees and the left
 * to -5, mirroring the two sides.
 */
using UnityEngine;

public class kamberayari : MonoBehaviour {

	public GameObject RR;
	public GameObject RL;
	public GameObject FL;
	public GameObject FR;

	public UnityEngine.UI.Slider kamberslider;

	void Start () 
	{
		kamberslider.value = PlayerPrefs.GetFloat("currentrotation");

		// Only z is replaced; x and y keep each wheel's current Euler angles.
		Vector3 updatedRotation = RR.transform.eulerAngles;
		
		updatedRotation.z = PlayerPrefs.GetFloat("currentrotation");
		RR.transform.eulerAngles = updatedRotation;
		
		Vector3 updatedRotation2 = FR.transform.eulerAngles;
		
		updatedRotation2.z = PlayerPrefs.GetFloat("currentrotation");
		FR.transform.eulerAngles = updatedRotation2;
		
		
		Vector3 updatedRotation3 = RL.transform.eulerAngles;
		
		updatedRotation3.z = -PlayerPrefs.GetFloat("currentrotation");
		RL.transform.eulerAngles = updatedRotation3;
		
		Vector3 updatedRotation4 = FL.transform.eulerAngles;
		
		updatedRotation4.z = -PlayerPrefs.GetFloat("currentrotation");
		FL.transform.eulerAngles = updatedRotation4;
		
	}

	public void slider_changed(float newValue)
	{
		PlayerPrefs.SetFloat("currentrotation",newValue);
		
		Vector3 updatedRotation = RR.transform.eulerAngles;
		
		updatedRotation.z = newValue;
		RR.transform.eulerAngles = updatedRotation;
		
		Vector3 updatedRotation2 = RL.transform.eulerAngles;
		
		updatedRotation2.z = -newValue;
		RL.transform.eulerAngles = updatedRotation2;
		
		
		Vector3 updatedRotation3 = FR.transform.eulerAngles;
		
		updatedRotation3.z = newValue;
		FR.transform.eulerAngles = updatedRotation3;
		
		
		Vector3 updatedRotation4 = FL.transform.eulerAngles;
		
		updatedRotation4.z = -newValue;
		FL.transform.eulerAngles = updatedRotation4;
		
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
