/*
 * Runs a browse-and-buy menu for items 0 to 6 and records which one goes on to modification. Start
 * adds the pending "skor" to the "topskor" total and shows item 0. Update makes the continue text
 * pulse, updates the price and lock state of the current item, and handles touches on the lock,
 * next, back and continue controls. Unlock flags live in PlayerPrefs under mod_araba_adi plus the
 * index, and the last bought and the chosen index are saved under the keys held in
 * satınalınanobje_md_sayi and modifiyesecim_sayı. secim is static, so other scripts can read the
 * current index.
 */
using UnityEngine;
public class modifiyekodu : MonoBehaviour {
	
	public string mod_araba_adi;
	public string satınalınanobje_md_sayi;
	public string modifiyesecim_sayı;
	public AudioClip click;
	public int sayi;
	public static int secim;
	public GUITexture ileri;
	public GUITexture geri;
	public GUIText ilerisahne;
	/// <summary>
	/// Shown when a purchase cannot be made; hidden again on any next or back move.
	/// </summary>
	public GameObject yetersiz;
	public int ac;
	/// <summary>
	/// Items with an index below acik count as unlocked without purchase.
	/// </summary>
	public int acik;
	public int skor2;
	public int topskor;
	public int[] fiyat;
	public GameObject[] arac = new GameObject[7];
	public GUITexture[] kilit2;
	public GameObject[] kilit3;
	public GUIStyle sekil2;
    public static int secilenfiyat;
	public GUIText puan;
	public GameObject spoilersatınalma;
	public GameObject modifiyebar;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject cars;

	void Start () 
	{
		yetersiz.SetActive(false);

		Time.timeScale = 1;
		// Item 0 is made free, so the branch that shows a lock skips it.
		fiyat[0] = 0; 
		skor2 = PlayerPrefs.GetInt ("skor");
		topskor = PlayerPrefs.GetInt("topskor");
		// The earned score is added to the stored total and "skor" is zeroed, so each score is
		// counted only once.
		topskor = topskor+skor2;
		PlayerPrefs.SetInt("topskor", topskor);
		skor2 = 0;
		PlayerPrefs.SetInt("skor", skor2);
		secim = 0;
		
		for (int i = 0; i < arac.Length; i++)
		{
			arac[i].SetActive(false);
		}

		arac[secim].SetActive(true);
	
	}

	
	void Update () 
	{
		Color renk = ilerisahne.color;
		// A sine of time times 5 drives the alpha, making the text pulse with a period of about
		// 1.26 seconds.
		renk.a = Mathf.Sin(Time.time * 5);
		ilerisahne.color = renk;

        puan.text = topskor.ToString ()+ "$";
		secilenfiyat = fiyat[secim];
		

		ac = PlayerPrefs.GetInt(mod_araba_adi+secim);

		// An item counts as owned if its flag is 1 or its index is below acik; the flag is then
		// written back so it stays owned.
		if(ac == 1 || secim < acik)
		{
			kilit3[secim].SetActive(false);
			ac = 1;
			PlayerPrefs.SetInt(mod_araba_adi+secim, ac);
		}
		else if(ac == 0 && fiyat[secim] != 0)
		{
			kilit3[secim].SetActive(true);
		}


		foreach (Touch myTouch in Input.touches) 
		{
			if(kilit2[secim].HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began)
			{
				// Prices are in thousands: a price of 15 needs a total of at least 15000, which is
				// then deducted.
				if(topskor - fiyat[secim]*1000 >= 0 && ac == 0)
				{
					topskor = topskor - fiyat[secim]*1000;
					PlayerPrefs.SetInt("topskor", topskor);
					ac = 1;
					PlayerPrefs.SetInt(mod_araba_adi + secim, ac);
					kilit3[secim].SetActive(false);
					PlayerPrefs.SetInt(satınalınanobje_md_sayi, secim); 

				}
				else
				{
					yetersiz.SetActive(true);
				}

				
			}

			// Every item is turned off before the next one is shown, so the neighbor deactivations
			// that follow only repeat that.
			if(ileri.HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began && secim < 6)
			{
				for (int i = 0; i < arac.Length; i++)
				{
					arac[i].gameObject.SetActive(false);
				}
				
				secim += 1;
				arac[secim].SetActive(true);

				if(secim < 6)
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
				for (int i = 0; i < arac.Length; i++)
				{
					arac[i].gameObject.SetActive(false);
				}
				
				secim -= 1;
				arac[secim].SetActive(true);

				if(secim < 6)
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
			
			// Continue turns the cars object to a fixed yaw of 182 degrees and opens the
			// modification bar. An owned item becomes the choice; otherwise the selection falls
			// back to the last bought index.
			if(ilerisahne.HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began)
			{
				cars.transform.eulerAngles = new Vector3(0, 182, 0);
				
				modifiyebar.SetActive(true);
				spoilersatınalma.SetActive(false);
				for (int i = 0; i < arac.Length; i++)
				{
					arac[i].gameObject.SetActive(false);
				}
                ac = PlayerPrefs.GetInt(mod_araba_adi + secim);
                Debug.Log(secim);
				if(ac == 1)
				{
                    arac[secim].SetActive(true);
					yetersiz.SetActive(false);
					PlayerPrefs.SetInt(modifiyesecim_sayı, secim);
					audio.PlayOneShot(click);
				}
				
				else if(ac == 0)
				{
					// GetInt returns 0 for a missing key, so with nothing bought the fallback is
					// item 0.
					secim = PlayerPrefs.GetInt(satınalınanobje_md_sayi);
					arac[PlayerPrefs.GetInt(satınalınanobje_md_sayi)].SetActive(true);
					PlayerPrefs.SetInt(modifiyesecim_sayı, secim);
				}
			}
		}
		
		
	}
	void OnGUI()
	{
		// The total is reloaded from PlayerPrefs on each GUI pass, so values stored by other
		// scripts reach puan on the next Update.
		topskor = PlayerPrefs.GetInt("topskor");
		
	}
	
}
