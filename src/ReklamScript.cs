using UnityEngine;
using AdNetwork;

/// <summary>
/// Adverts of the game. yeni2 asks for an interstitial before the race scene loads.
/// </summary>
public class ReklamScript : MonoBehaviour {

	public static void InsterstitialGoster () 
	{
		Interstitial reklam = Interstitial.Request();
		reklam.Show();
	}
}
