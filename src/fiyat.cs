using UnityEngine;

public class fiyat : MonoBehaviour {

	public string fiyat2;

	void Start () {
	
	}

	void OnGUI () 
	{
		// Shows yeni2's price only while that car's bare-index flag is 0. secilenfiyat is in
		// thousands, so 15 displays as "15,000$".
		if (PlayerPrefs.GetInt(yeni2.secim.ToString()) == 0) 
		{
			guiText.text = yeni2.secilenfiyat.ToString() + ",000" + "$";
		} 
		else 
		{
			guiText.text = string.Empty;
		}
	} 
}
