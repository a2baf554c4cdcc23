// Stands in for the ad network's SDK, a service these machines lack: only the members that
// ReklamScript calls. Showing an interstitial reports it on standard output and does nothing else.
using System;

namespace AdNetwork
{
	public class Interstitial
	{
		public static Interstitial Request()
		{
			return new Interstitial();
		}

		public void Show()
		{
			Console.WriteLine("advert: interstitial shown");
		}
	}
}
