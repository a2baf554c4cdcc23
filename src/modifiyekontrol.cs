using UnityEngine;

public class modifiyekontrol : MonoBehaviour {

	public GameObject[] obje = new GameObject[7];
	public string modifiye_secim_sayi;

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < obje.Length; i++)
		{
			obje[i].SetActive(false);
		}
		
		// Shows only the object whose index the garage saved. An unset key reads as 0, so the
		// first object is the default.
		obje[PlayerPrefs.GetInt(modifiye_secim_sayi)].SetActive(true);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
