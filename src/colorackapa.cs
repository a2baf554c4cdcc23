/*
 * Hides the color panel at start; renkackapa shows it and its back control while hiding the
 * modification bar.
 */
using UnityEngine;

public class colorackapa : MonoBehaviour
{
	public GameObject renk;
	public GameObject modifiyebar;
	public GameObject renkback;

	void Start () 
	{
		this.renk.SetActive(false);
	}

	public void renkackapa()
	{
		this.renk.SetActive(true);
		modifiyebar.SetActive(false);
		renkback.SetActive(true);
	}

}
