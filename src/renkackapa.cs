/*
 * Opens the color panel that matches whichever car object is active. Start hides all twelve color
 * panels. renkac shows the back control, hides the modification bar and then activates the panel
 * of each car whose object is active in the hierarchy. The checks are independent, so two active
 * cars would open both of their panels. Cars and panels are paired field by field, with mazdasx
 * paired to renk240sx.
 */
using UnityEngine;

public class renkackapa : MonoBehaviour {

	public GameObject renklada;
	public GameObject renksahin;
	public GameObject renkhonda;
	public GameObject renkscirocco;
	public GameObject renk240sx;
	public GameObject renklancer;
	public GameObject renkskyline;
	public GameObject renkbmw2;
	public GameObject renkgtr;
	public GameObject renklambo;
	public GameObject renks2000;
	public GameObject renktoyota;
	public GameObject renkback;

	public GameObject lada;
	public GameObject sahin;
	public GameObject honda;
	public GameObject scirocco;
	public GameObject mazdasx;
	public GameObject lancer;
	public GameObject skyline;
	public GameObject bmw2;
	public GameObject gtr;
	public GameObject lambo;
	public GameObject modifiyebar;
	public GameObject s2000;
	public GameObject toyota;

	void Start () {

		renklada.SetActive(false);
		renksahin.SetActive(false);
		renkhonda.SetActive(false);
		renkscirocco.SetActive(false);
		renk240sx.SetActive(false);
		renklancer.SetActive(false);
		renkskyline.SetActive(false);
		renkbmw2.SetActive(false);
		renkgtr.SetActive(false);
		renklada.SetActive(false);
		renklambo.SetActive(false);
		renktoyota.SetActive(false);
		renks2000.SetActive(false);

	
	}

	public void renkac()
	{
		renkback.SetActive(true);
        modifiyebar.SetActive(false);
		// activeInHierarchy is false when a parent is inactive, so a car under a hidden parent
		// does not open its panel.
		if (lada.activeInHierarchy) 
		{
			renklada.SetActive(true);
		}
		if (sahin.activeInHierarchy) 
		{
			renksahin.SetActive(true);
		}
		if (honda.activeInHierarchy) 
		{
			renkhonda.SetActive(true);
		}
		if (scirocco.activeInHierarchy) 
		{
			renkscirocco.SetActive(true);
		}
		if (mazdasx.activeInHierarchy) 
		{
			renk240sx.SetActive(true);
		}
		if (lancer.activeInHierarchy) 
		{
			renklancer.SetActive(true);
		}
		if (skyline.activeInHierarchy) 
		{
			renkskyline.SetActive(true);
		}
		if (bmw2.activeInHierarchy) 
		{
			renkbmw2.SetActive(true);
		}
		if (gtr.activeInHierarchy) 
		{
			renkgtr.SetActive(true);
		}
		if (lambo.activeInHierarchy) 
		{
			renklambo.SetActive(true);
		}
		if (s2000.activeInHierarchy) 
		{
			renks2000.SetActive(true);
		}
		if (toyota.activeInHierarchy) 
		{
			renktoyota.SetActive(true);
		}
	}

}
