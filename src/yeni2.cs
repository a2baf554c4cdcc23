/*
 * Runs the car selection menu for items 0 to 9. Start adds the pending "skor" to "topskor", then
 * writes 20000 as the new pending score and hides all cars. Update shows the current car, tracks
 * its price and lock, and handles touches on the lock, next, back and continue controls. Unlock
 * flags are stored with the bare index as the key, and secim and secilenfiyat are static so other
 * scripts can read them. Continuing with an owned car saves it under "secim" and loads scene 2
 * after three seconds.
 */
using UnityEngine;
using System.Collections;

public class yeni2 : MonoBehaviour {

	public AudioClip click;
	public static int secim;
	public GUITexture ileri;
	public GUITexture geri;
	public GUIText ilerisahne;
	public GameObject yetersiz;
	public int ac;
	public int acik;
	public int skor2;
	public int topskor;
	public int[] fiyat;
	public GameObject[] arac = new GameObject[10];
	public GUITexture[] kilit2;
	public GameObject[] kilit3;
	public GUIStyle sekil2;
    public static int secilenfiyat;
	public GUIText puan;
	public GUITexture Loading;

	void Start () {

		Loading.enabled = false;
		yetersiz.SetActive(false);
		
		Time.timeScale = 1;
		fiyat[0] = 0;
		skor2 = PlayerPrefs.GetInt ("skor");
		topskor = PlayerPrefs.GetInt("topskor");
		topskor = topskor+skor2;
		PlayerPrefs.SetInt("topskor", topskor);
		// The next Start adds this 20000 to the total, so each visit to the menu grants 20000
		// more.
		skor2 = 20000;
		PlayerPrefs.SetInt("skor", skor2);
		// Only item 0 gets past the lock check without a stored flag.
		acik = 1;
		secim = 0;
		
		for (int i = 0; i < arac.Length; i++)
		{
			arac[i].SetActive(false);
		}
	}
	
	void Update () {

		Color renk = ilerisahne.color;
		renk.a = Mathf.Sin(Time.time * 5);
		ilerisahne.color = renk;

		// Activated every frame because Start hid all cars; next and back hide the neighbors of
		// the new index.
		arac [secim].SetActive(true);
		puan.text = topskor.ToString ()+ "$";
        secilenfiyat = fiyat[secim];
		

		// The key is the index as text, so item 3's flag is stored under "3".
		ac = PlayerPrefs.GetInt(secim.ToString());

		if(ac == 1 || secim < acik)
		{
			kilit3[secim].SetActive(false);
			ac = 1;
			PlayerPrefs.SetInt(secim.ToString(), ac);
		}
		else if(ac == 0 && fiyat[secim] != 0)
		{
			kilit3[secim].SetActive(true);
		}


		foreach (Touch myTouch in Input.touches) 
		{
			if(kilit2[secim].HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began)
			{
				// Same pricing in thousands: a price of 20 needs a total of at least 20000.
				if(topskor - fiyat[secim]*1000 >= 0 && ac == 0)
				{
					topskor = topskor - fiyat[secim]*1000;
					PlayerPrefs.SetInt("topskor", topskor);
					ac = 1;
					PlayerPrefs.SetInt(secim.ToString(), ac);
					kilit3[secim].SetActive(false);

				}
				else
				{
					yetersiz.SetActive(true);
				}
				
			}

			// Only the two neighbors of the new index are hidden, which is enough while one car is
			// shown at a time.
			if(ileri.HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began && secim < 9)
			{
				
				
				secim +=1;
				arac[secim].SetActive(true);
				
				if(secim < 9)
				{
					arac[secim+1].SetActive(false);
				}
				
				if(secim > 0)
				{
					arac[secim-1].SetActive(false);
				}
				
				yetersiz.SetActive(false);
				
				audio.PlayOneShot(click);
			}
			
			else if(geri.HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began && secim > 0)
			{
				
				
				secim -= 1;
				arac[secim].SetActive(true);
				
				if(secim < 9)
				{
					arac[secim+1].SetActive(false);
				}
				
				if(secim > 0)
				{
					arac[secim-1].SetActive(false);
				}
				
				yetersiz.SetActive(false);
				
				audio.PlayOneShot(click);
				
				
			}
			
			else if(ilerisahne.HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began)
			{
				
				
				// The flag is read again so that a purchase made earlier in this frame counts.
				ac = PlayerPrefs.GetInt(secim.ToString());
				
				if(ac == 1)
				{
					yetersiz.SetActive(false);
					PlayerPrefs.SetInt("secim", secim);
					audio.PlayOneShot(click);
					
					Loading.enabled = true;
					
					ReklamScript.InsterstitialGoster();
					// The three-second wait leaves time for the loading image and the interstitial
					// before scene 2 loads by build index.
					StartCoroutine(SahneGecis());
					
					
				}
				
				else
				{
					yetersiz.SetActive(true);
				}
			}

		}

	}
	IEnumerator SahneGecis() 
	{
		yield return new WaitForSeconds (3.0f);
		Application.LoadLevel(2);
	}
	
	void OnGUI()
	{
		// Keeps topskor in step with PlayerPrefs for the price checks and the puan text.
		topskor = PlayerPrefs.GetInt("topskor");
		
	}
}
