/*
 * Adds the pending "skor" to the "topskor" total at start, then shows that total with a "$"
 * suffix, reloading it from PlayerPrefs in each OnGUI pass.
 */
using UnityEngine;
using System;

public class puanyazdirma : MonoBehaviour 
{
	public GUIText puan;
	public int skor2;
	public int topskor;



	void Start () 
	{
		skor2 = PlayerPrefs.GetInt ("skor");
		topskor = PlayerPrefs.GetInt("topskor");
		topskor = topskor+skor2;
		PlayerPrefs.SetInt("topskor", topskor);
		skor2 = 0;
		PlayerPrefs.SetInt("skor", skor2);

	}

	
	void Update () 
	{
        puan.text = Convert.ToString (topskor) + "$";
	}
	void OnGUI()
	{
        topskor = PlayerPrefs.GetInt("topskor");
		
	}
	
}
