/*
 * Each frame checks all touches, and a touch that begins on the back text hides the color panel
 * and its back control and shows the modification bar again.
 */
using UnityEngine;

public class colorback : MonoBehaviour {

	public GameObject renk;
	public GUIText back;
	public GameObject modifiyebar;
	public GameObject renkback;

	void Start () 
	{
	
	}

	void Update () 
	{
		foreach (Touch myTouch in Input.touches) 
		{
			if(back.HitTest(myTouch.position) &&  myTouch.phase == TouchPhase.Began)
			{
				this.renk.SetActive(false);
				modifiyebar.SetActive(true);
				renkback.SetActive(false);
			}
		}
	}
}
