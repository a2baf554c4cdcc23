using UnityEngine;

public class arabakontrol : MonoBehaviour {
	
	public GameObject[] arac = new GameObject[10];

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < arac.Length; i++)
		{
			arac[i].SetActive(false);
		}
		
		// Enables the car whose index the garage saved under "secim". An unset key reads as 0.
		arac[PlayerPrefs.GetInt("secim")].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
