// Plays the engine's part for the game's scripts, and no more. It builds each scene as the
// editor's scene would hold it, runs frames through the engine stand-in, and reads standard input a line
// at a time: a touch on a GUI element, a UI button or slider with its value, a scene to open by name, or
// an empty line. After each line a second of game time passes and it prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	// The scenes by build index.
	static readonly string[] scenes = { "garage", "modification", "race" };
	// The touchable GUI elements, each at a screen place of its own: 100 by 100, side by side.
	static readonly string[] places = { "geri", "ilerisahne", "ileri", "kilit", "back" };
	static readonly string[] modCars = { "lada", "sahin", "honda", "scirocco", "mazdasx", "lancer", "skyline", "bmw2", "gtr", "lambo", "s2000", "toyota" };
	// The key under which the modification garage saves the chosen car and the race reads it.
	const string ModSecim = "modifiyesecim";
	// The UI buttons and sliders of the scene now loaded, as it wires them.
	static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
	static readonly Dictionary<string, Action<float>> sliders = new Dictionary<string, Action<float>>();

	public static void Main()
	{
		Console.WriteLine(Begin());
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(Step(line));
	}

	/// <summary>
	/// A new run: nothing saved yet, the scenes registered under their build index, the garage opened.
	/// </summary>
	public static string Begin()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.DeleteAll();
		Action[] builders = { Garage, Modification, Race };
		for (int i = 0; i < builders.Length; i++)
		{
			Action build = builders[i];
			Engine.levels[i] = () =>
			{
				buttons.Clear();
				sliders.Clear();
				build();
			};
		}
		return Step("garage");
	}

	/// <summary>
	/// One line of input, then a second of game time; returns what the screen shows.
	/// </summary>
	public static string Step(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int place = Array.IndexOf(places, line);
		Touch[] touches = new Touch[0];
		if (place >= 0)
			touches = new[] { new Touch { position = new Vector2(place * 100 + 50, 50), phase = TouchPhase.Began } };
		else if (Array.IndexOf(scenes, line) >= 0)
			Application.LoadLevel(Array.IndexOf(scenes, line));
		else if (buttons.TryGetValue(line, out Action click))
			click();
		else if (words.Length == 2 && sliders.TryGetValue(words[0], out Action<float> slide) && float.TryParse(words[1], out float value))
			slide(value);
		else if (words.Length > 0)
			return "unknown line: " + line;
		Engine.Frame(touches);
		for (float t = Engine.Step; t < 1; t += Engine.Step)
			Engine.Frame();
		return Screen();
	}

	// The scene name and each object on screen: a plain object, a shown GUI element, or a slider, with
	// the label's text and alpha, the slider's value, a height and an angle that are not 0.
	static string Screen()
	{
		List<string> shown = new List<string>();
		foreach (GameObject o in Engine.objects)
		{
			GUIElement element = o.GetComponent<GUIElement>();
			if (!o.activeInHierarchy || element?.enabled == false || element == null && o.GetComponent<MonoBehaviour>() != null)
				continue;
			string text = o.name;
			if (element is GUIText label)
				text += $" \"{label.text}\" a={label.color.a:0.##}";
			if (o.GetComponent<Slider>() is Slider slider)
				text += $" {slider.value:0.##}";
			if (o.transform.position.y != 0)
				text += $" y={o.transform.position.y:0.##}";
			Vector3 angles = o.transform.eulerAngles;
			if (angles.x != 0 || angles.y != 0 || angles.z != 0)
				text += $" rot=({angles.x:0.##}, {angles.y:0.##}, {angles.z:0.##})";
			shown.Add(text);
		}
		return $"[{scenes[Application.loadedLevel]} t={Time.time:0.##}] " + string.Join(" | ", shown);
	}

	static GameObject Obj(string name, bool active = true, GameObject parent = null)
	{
		GameObject o = new GameObject(name, parent);
		o.SetActive(active);
		return o;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return new GameObject(name, parent).AddComponent<T>();
	}

	// A GUI element; a touchable one gets its screen place.
	static T Gui<T>(string name, string text = "", GameObject parent = null) where T : GUIElement, new()
	{
		T element = Add<T>(name, parent);
		int place = Array.IndexOf(places, name);
		if (place >= 0)
		{
			element.place = new Vector2(place * 100, 0);
			element.size = new Vector2(100, 100);
		}
		if (element is GUIText label)
			label.text = text;
		return element;
	}

	// What both garages hold under the same field names: each car's lock is a child of the car.
	static void Shop(dynamic garaj, GameObject[] arac, int[] fiyat)
	{
		GameObject holder = garaj.gameObject;
		holder.AddComponent<AudioSource>();
		GUITexture[] kilit = arac.Select(car => Gui<GUITexture>("kilit", "", car)).ToArray();
		garaj.click = new AudioClip { name = "click" };
		garaj.arac = arac;
		garaj.kilit2 = kilit;
		garaj.kilit3 = kilit.Select(k => k.gameObject).ToArray();
		garaj.fiyat = fiyat;
		garaj.ileri = Gui<GUITexture>("ileri");
		garaj.geri = Gui<GUITexture>("geri");
		garaj.ilerisahne = Gui<GUIText>("ilerisahne", "Devam");
		garaj.yetersiz = Gui<GUIText>("yetersiz", "Yetersiz bakiye").gameObject;
		garaj.puan = Gui<GUIText>("puan");
	}

	static Suspansiyon Suspension()
	{
		Suspansiyon suspansiyon = Add<Suspansiyon>("suspansiyon");
		suspansiyon.Body = Obj("chassis");
		suspansiyon.Hiz = 10;
		suspansiyon.YukseltmeAlcaltmaDegeri = 0.1f;
		return suspansiyon;
	}

	static Action<float> Slide(Slider slider, Action<float> changed)
	{
		return value =>
		{
			slider.value = value;
			changed(value);
		};
	}

	static void Garage()
	{
		yeni2 garaj = Add<yeni2>("garaj");
		Shop(garaj, Enumerable.Range(0, 10).Select(i => Obj("araba" + i)).ToArray(), new[] { 0, 5, 10, 15, 20, 25, 30, 40, 50, 60 });
		garaj.yetersiz.AddComponent<yanmasonme>().notenought = garaj.yetersiz.GetComponent<GUIText>();
		garaj.Loading = Gui<GUITexture>("Loading");
		Gui<GUIText>("fiyat").gameObject.AddComponent<fiyat>();
		Add<ReklamScript>("reklam");
	}

	static void Modification()
	{
		GameObject cars = Obj("cars");
		GameObject[] arac = modCars.Select((name, i) => Obj(name, i < 7, cars)).ToArray();
		modifiyekodu garaj = Add<modifiyekodu>("garaj");
		Shop(garaj, arac.Take(7).ToArray(), new[] { 0, 5, 10, 15, 20, 30, 40 });
		garaj.mod_araba_adi = "mod_araba";
		garaj.satınalınanobje_md_sayi = "mod_satinalinan";
		garaj.modifiyesecim_sayı = ModSecim;
		garaj.acik = 1;
		garaj.cars = cars;
		garaj.spoilersatınalma = Obj("spoiler");
		garaj.modifiyebar = Obj("modifiyebar", false);

		// Each car's paint panel is a child of renk, which the back control hides.
		GameObject renk = Obj("renk");
		GUIText back = Gui<GUIText>("back", "Geri");
		back.gameObject.SetActive(false);
		renkackapa paint = Add<renkackapa>("renkackapa");
		paint.renkback = back.gameObject;
		paint.modifiyebar = garaj.modifiyebar;
		for (int i = 0; i < modCars.Length; i++)
		{
			string panel = "renk" + (modCars[i] == "mazdasx" ? "240sx" : modCars[i]);
			typeof(renkackapa).GetField(modCars[i]).SetValue(paint, arac[i]);
			typeof(renkackapa).GetField(panel).SetValue(paint, Obj(panel, true, renk));
		}
		colorackapa open = Add<colorackapa>("colorackapa");
		colorback close = Add<colorback>("colorback");
		open.renk = close.renk = renk;
		open.modifiyebar = close.modifiyebar = garaj.modifiyebar;
		open.renkback = close.renkback = back.gameObject;
		close.back = back;

		Suspansiyon suspansiyon = Suspension();
		aracyukseklik yukseklik = Add<aracyukseklik>("aracyukseklik");
		yukseklik.body = Obj("car");
		yukseklik.Aracslider = Add<Slider>("Aracslider");
		kamberayari kamber = Add<kamberayari>("kamberayari");
		kamber.RR = Obj("RR");
		kamber.RL = Obj("RL");
		kamber.FL = Obj("FL");
		kamber.FR = Obj("FR");
		kamber.kamberslider = Add<Slider>("kamberslider");

		buttons["renkac"] = paint.renkac;
		buttons["renkackapa"] = open.renkackapa;
		buttons["YukarıKaldir"] = suspansiyon.YukarıKaldir;
		buttons["AsagiIndir"] = suspansiyon.AsagiIndir;
		sliders["Aracslider"] = Slide(yukseklik.Aracslider, yukseklik.slider_changed);
		sliders["kamberslider"] = Slide(kamber.kamberslider, kamber.slider_changed);
	}

	static void Race()
	{
		Add<arabakontrol>("arabakontrol").arac = Enumerable.Range(0, 10).Select(i => Obj("araba" + i)).ToArray();
		modifiyekontrol modifiye = Add<modifiyekontrol>("modifiyekontrol");
		modifiye.obje = modCars.Take(7).Select(name => Obj(name)).ToArray();
		modifiye.modifiye_secim_sayi = ModSecim;
		Add<puanyazdirma>("puanyazdirma").puan = Gui<GUIText>("puan");
		Add<aracyuksekliksahne>("aracyuksekliksahne").body = Obj("car");
		Suspension();
	}
}
