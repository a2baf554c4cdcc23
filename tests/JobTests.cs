/*
 * Drives the example's Program through whole runs of the game and checks the screen lines that
 * Program.Step returns, the PlayerPrefs values it leaves, and the sound, advert and log lines
 * written to the console. Each test starts from Program.Begin, which clears PlayerPrefs and opens
 * the garage. Step takes one input line and then runs about a second of game time, so waits are
 * counted in Steps. A test may set PlayerPrefs first to stand in for an earlier run.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each job of the game through the scenes that the example builds, from a new run in the garage.
public class JobTests
{
	/// <summary>
	/// Collects all console output of the test, so Count can tally sounds and adverts; the screens
	/// themselves come back from Step.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so every test begins in a fresh garage with
	/// nothing saved.
	/// </summary>
	public JobTests()
	{
		Console.SetOut(output);
		Program.Begin();
	}

	static string Step(string line) => Program.Step(line);

	/// <summary>
	/// Drops the "[scene t=...] " prefix and splits the rest on " | ". An item matches either a
	/// whole entry or its leading part up to a space, so "fiyat \"\"" matches the entry fiyat ""
	/// a=1.
	/// </summary>
	static bool Shown(string screen, string item) =>
		screen[(screen.IndexOf("] ") + 2)..].Split(" | ").Any(shown => shown == item || shown.StartsWith(item + " "));

	/// <summary>
	/// Split gives one more piece than there are matches: two "sound: click" lines give three
	/// pieces, so the count is 2.
	/// </summary>
	int Count(string report) => output.ToString().Split(report).Length - 1;

	[Fact]
	public void GarageShowsOneCarAndHoldsAtTheEnds()
	{
		Assert.True(Shown(Step("geri"), "araba0"));
		// Touching geri on the first car holds there and makes no sound.
		Assert.Equal(0, Count("sound: click"));
		Step("ileri");
		Assert.True(Shown(Step("kilit"), "yetersiz"));
		string screen = Step("ileri");
		Assert.True(Shown(screen, "araba2") && !Shown(screen, "araba1") && !Shown(screen, "araba3") && !Shown(screen, "yetersiz"));
		for (int i = 0; i < 9; i++)
			screen = Step("ileri");
		Assert.True(Shown(screen, "araba9") && !Shown(screen, "araba8"));
		// Eight ileri touches move a car (0→1, then 1→2 and seven more up to 9), and the failed
		// lock touch adds one: 9 in all. The last two ileri touches hold at car 9 and make no
		// sound.
		Assert.Equal(9, Count("sound: click"));
	}

	[Fact]
	public void LockedCarShowsItsLockAndPriceOwnedCarNeither()
	{
		string screen = Step("");
		Assert.True(!Shown(screen, "kilit") && Shown(screen, "fiyat \"\""));
		screen = Step("ileri");
		Assert.True(Shown(screen, "kilit") && Shown(screen, "fiyat \"5,000$\""));
	}

	[Theory]
	[InlineData(5000, true)]
	[InlineData(4999, false)]
	public void BuyingNeedsTheWholePrice(int balance, bool bought)
	{
		// Car 1 is listed at 5 in the garage's fiyat array, and the test expects a balance of
		// exactly 5000 to buy it and 4999 to fall short.
		PlayerPrefs.SetInt("topskor", balance);
		Step("ileri");
		string screen = Step("kilit");
		Assert.Equal(bought ? 0 : balance, PlayerPrefs.GetInt("topskor"));
		Assert.Equal(bought ? 1 : 0, PlayerPrefs.GetInt("1"));
		Assert.Equal(!bought, Shown(screen, "kilit"));
		Assert.Equal(!bought, Shown(screen, "yetersiz"));
		Assert.True(Shown(screen, bought ? "fiyat \"\"" : "fiyat \"5,000$\""));
		// Frame adds Step to Time.time after the scripts run, so the expected alpha uses the time
		// of the last frame that ran.
		if (!bought)
			Assert.Equal(Math.Sin(5 * (Time.time - Engine.Step)), Engine.objects.First(o => o.name == "yetersiz").GetComponent<GUIText>().color.a, 3);
	}

	[Fact]
	public void GoingOnShowsOneAdvertAndLoadsTheRaceThreeSecondsLater()
	{
		PlayerPrefs.SetInt("topskor", 5000);
		Step("ileri");
		Step("kilit");
		string screen = Step("ilerisahne");
		Assert.True(Shown(screen, "Loading"));
		Assert.Equal(2, Count("sound: click"));
		// The first empty line ends about two seconds after the touch, and the scene is still the
		// garage. The second one ends with the race loaded.
		Assert.StartsWith("[garage", Step(""));
		Assert.StartsWith("[race", Step(""));
		Assert.Equal(1, Count("advert: interstitial shown"));
		Assert.Equal(1, PlayerPrefs.GetInt("secim"));
	}

	[Fact]
	public void GoingOnWithALockedCar_GarageStays_ModificationGarageTakesTheLastBought()
	{
		Step("ileri");
		Step("ilerisahne");
		Step("");
		string screen = Step("");
		// About three seconds after the touch the garage still shows yetersiz, with no loading
		// screen and no advert.
		Assert.True(screen.StartsWith("[garage") && Shown(screen, "yetersiz") && !Shown(screen, "Loading"));
		Assert.Equal(0, Count("advert"));

		Step("modification");
		Step("ileri");
		Step("kilit");
		Step("ileri");
		screen = Step("ilerisahne");
		// Honda is locked, so going on keeps sahin, the car last bought.
		Assert.True(Shown(screen, "sahin") && !Shown(screen, "honda"));
		Assert.Equal(1, PlayerPrefs.GetInt("modifiyesecim"));
	}

	[Fact]
	public void ScoreIsAddedIntoTheBalanceOnceAndShown()
	{
		PlayerPrefs.SetInt("skor", 700);
		Assert.True(Shown(Step("race"), "puan \"700$\""));
		// Loading the race again shows the same 700, so the score is added into the balance only
		// once.
		Assert.True(Shown(Step("race"), "puan \"700$\""));
		PlayerPrefs.SetInt("skor", 300);
		Assert.True(Shown(Step("modification"), "puan \"1000$\""));
		Assert.Equal(0, PlayerPrefs.GetInt("skor"));
		Assert.True(Shown(Step("garage"), "puan \"1000$\""));
		// The test expects the garage to leave 20000 under skor.
		Assert.Equal(20000, PlayerPrefs.GetInt("skor"));
	}

	[Fact]
	public void RaceShowsTheChosenCar()
	{
		PlayerPrefs.SetInt("secim", 3);
		string screen = Step("race");
		Assert.Equal(new[] { 3 }, Enumerable.Range(0, 10).Where(i => Shown(screen, "araba" + i)));
	}

	[Fact]
	public void ModificationGarageBuysBrowsesAndGoesOn()
	{
		string screen = Step("modification");
		Assert.True(Shown(screen, "lada") && !Shown(screen, "kilit") && Shown(screen, "spoiler"));
		Step("ileri");
		Step("kilit");
		Assert.Equal(1, PlayerPrefs.GetInt("mod_araba1"));
		Assert.Equal(15000, PlayerPrefs.GetInt("topskor"));
		for (int i = 0; i < 6; i++)
			screen = Step("ileri");
		// Only the first seven cars are in the shop, and skyline is the last. So the sixth ileri
		// holds, and five geri touches go back to sahin.
		Assert.True(Shown(screen, "skyline") && !Shown(screen, "lancer") && !Shown(screen, "bmw2"));
		for (int i = 0; i < 5; i++)
			Step("geri");
		screen = Step("ilerisahne");
		Assert.True(Shown(screen, "cars rot=(0, 182, 0)") && Shown(screen, "sahin") && Shown(screen, "modifiyebar") && !Shown(screen, "spoiler"));
		Assert.Equal(1, PlayerPrefs.GetInt("modifiyesecim"));
		Assert.Equal(12, Count("sound: click"));
	}

	[Fact]
	public void RaceShowsTheModifiedCar()
	{
		PlayerPrefs.SetInt("modifiyesecim", 2);
		string screen = Step("race");
		Assert.True(Shown(screen, "honda") && !Shown(screen, "lada") && !Shown(screen, "sahin"));
	}

	[Fact]
	public void PaintPanelOpensAndBackClosesIt()
	{
		Step("modification");
		Step("renkackapa");
		string screen = Step("renkac");
		Assert.True(Shown(screen, "renklada") && Shown(screen, "back") && !Shown(screen, "modifiyebar") && !Shown(screen, "renksahin"));
		screen = Step("back");
		Assert.True(!Shown(screen, "renklada") && !Shown(screen, "back") && Shown(screen, "modifiyebar"));
	}

	[Fact]
	public void SuspensionMovesTheBodyAndTheRaceStartsAtTheSavedLevel()
	{
		Step("modification");
		// Each level raises the chassis by YukseltmeAlcaltmaDegeri, here 0.1, so level 1 shows
		// y=0.1.
		Assert.True(Shown(Step("YukarıKaldir"), "chassis y=0.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SuspansiyonDegeri"));
		Assert.True(Shown(Step("race"), "chassis y=0.1"));
	}

	[Fact]
	public void SuspensionStaysWithinZeroToThree()
	{
		Step("modification");
		// Lowering at level 0 stays at 0, and the chassis keeps y=0.
		Assert.True(Shown(Step("AsagiIndir"), "chassis"));
		Assert.Equal(0, PlayerPrefs.GetInt("SuspansiyonDegeri"));
		// A second tap while the body still moves changes neither the level nor the body.
		Suspansiyon suspansiyon = Engine.objects.First(o => o.name == "suspansiyon").GetComponent<Suspansiyon>();
		suspansiyon.YukarıKaldir();
		suspansiyon.YukarıKaldir();
		Assert.True(Shown(Step(""), "chassis y=0.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("SuspansiyonDegeri"));
		string screen = "";
		for (int i = 0; i < 4; i++)
			screen = Step("YukarıKaldir");
		// From level 1, four more raises would give 5, but the level stops at 3, so y=0.3.
		Assert.True(Shown(screen, "chassis y=0.3"));
		Assert.Equal(3, PlayerPrefs.GetInt("SuspansiyonDegeri"));
	}

	[Fact]
	public void RideHeightIsSavedAndRestored()
	{
		Step("modification");
		Assert.True(Shown(Step("Aracslider 1.5"), "car y=1.5"));
		string screen = Step("modification");
		// The slider value and the car height both come back when the scene is built again.
		Assert.True(Shown(screen, "car y=1.5") && Shown(screen, "Aracslider 1.5"));
		Assert.True(Shown(Step("race"), "car y=1.5"));
	}

	[Fact]
	public void CamberTiltsTheSidesApartAndIsRestored()
	{
		Step("modification");
		Step("kamberslider 5");
		string screen = Step("modification");
		// A camber of 5 turns the right wheels to +5 and the left wheels to −5 about z.
		Assert.True(Shown(screen, "kamberslider 5") && Shown(screen, "RR rot=(0, 0, 5)") && Shown(screen, "FR rot=(0, 0, 5)")
			&& Shown(screen, "RL rot=(0, 0, -5)") && Shown(screen, "FL rot=(0, 0, -5)"));
	}
}
