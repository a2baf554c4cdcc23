/*
 * Raises and lowers a body in steps of a saved suspension level. Start reads the level from
 * PlayerPrefs and offsets the body by level times the step size. YukarıKaldir and AsagiIndir
 * change the stored level and set a direction flag. Update then moves the body one share of a step
 * per frame over Hiz frames. Index counts those frames and is shared by both directions, which
 * works because each method sets its flag only while neither flag is set.
 */
using UnityEngine;

public class Suspansiyon : MonoBehaviour {

	public GameObject Body;

	public int MevcutYukseklik;

	public float YukseltmeAlcaltmaDegeri;
	public int Hiz;

	/// <summary>
	/// Frames already spent on the current step; reset to 0 when a step finishes.
	/// </summary>
	private int Index = 0;

	private bool Yukari = false, Asagi = false;

	void Start () 
	{

		// The offset is relative to the body's scene position, so level 2 with a step of 0.5 lifts
		// it by 1.0.
		MevcutYukseklik = PlayerPrefs.GetInt("SuspansiyonDegeri");

		Body.GetComponent<Transform>().position = new Vector3(Body.GetComponent<Transform>().position.x, Body.GetComponent<Transform>().position.y + YukseltmeAlcaltmaDegeri * MevcutYukseklik, Body.GetComponent<Transform>().position.z);

	}
	

	void Update () 
	{
		
		if(Yukari)
		{
			
			if(Index < Hiz)
			{
				
				// Each frame adds step/Hiz: with a step of 0.6 and Hiz 3, three frames add 0.2
				// each.
				Body.GetComponent<Transform>().position = new Vector3(Body.GetComponent<Transform>().position.x, Body.GetComponent<Transform>().position.y + YukseltmeAlcaltmaDegeri/Hiz, Body.GetComponent<Transform>().position.z);
				Index ++;
			}
			
			else if(Index == Hiz)
			{
				
				// The step ends one frame after the last move, when Index has reached Hiz.
				Yukari = false;
				Index = 0;
			}
			
		}
		
		if(Asagi)
		{
			
			if(Index < Hiz && Asagi)
			{
				
				Body.GetComponent<Transform>().position = new Vector3(Body.GetComponent<Transform>().position.x, Body.GetComponent<Transform>().position.y - YukseltmeAlcaltmaDegeri/Hiz, Body.GetComponent<Transform>().position.z);
				Index ++;
			}
			
			else if(Index == Hiz)
			{
				
				Asagi = false;
				Index = 0;
			}
			
		}
		
	}
	
	public void YukarıKaldir () 
	{
		
		MevcutYukseklik = PlayerPrefs.GetInt("SuspansiyonDegeri");
		
		// The level stays within 0..3. The saved value changes at once, while the body catches up
		// over the following frames; a tap while the body still moves is ignored.
		if(MevcutYukseklik < 3 && !Yukari && !Asagi)
		{
			
			Yukari = true;
			
			MevcutYukseklik = MevcutYukseklik + 1;
			PlayerPrefs.SetInt("SuspansiyonDegeri", MevcutYukseklik);
			
		}
		
	}
	
	public void AsagiIndir () 
	{
		
		// The level is read fresh from PlayerPrefs, so the floor of 0 applies to the stored value.
		MevcutYukseklik = PlayerPrefs.GetInt("SuspansiyonDegeri");
		
		if(MevcutYukseklik > 0 && !Yukari && !Asagi)
		{
			
			Asagi = true;
			
			MevcutYukseklik = MevcutYukseklik - 1;
			PlayerPrefs.SetInt("SuspansiyonDegeri", MevcutYukseklik);
		}
		
	}
}
