/*
 * Drives the game scripts without an engine. SahneYukle clears both lists, builds the named
 * scene's objects and scripts, and fills their empty fields through Doldur. It then hides the
 * objects that start hidden and calls each script's Start. Kare and Komut then advance frames:
 * they call Update on scripts whose object is active and switch scene when a script has set
 * Application.requestedScene. Nesne reuses any object that already has a name, so every field and
 * lookup with the same name shares one object. Durum turns the live state into text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Plays the engine's part: builds each scene's objects and fills the scripts' fields as the scene
/// would, runs the frames and clicks buttons. Each object is named after the field it fills.
/// </summary>
public class Oyun
{
	// Seconds of one frame at time scale 1.
	public const float KareSuresi = 0.5f;
	/// <summary>
	/// Kare loads only these names, matching the requested name without regard to case, so
	/// LoadLevel("Drift") loads "drift"; any other name is printed and ignored.
	/// </summary>
	public static readonly string[] Sahneler = { "dilsecimi", "AnaMenu", "drift", "yarispisti", "offroad" };

	public string sahne;
	public readonly List<GameObject> nesneler = new List<GameObject>();
	public readonly List<MonoBehaviour> betikler = new List<MonoBehaviour>();

	public Oyun()
	{
		SahneYukle("dilsecimi");
	}

	public virtual GameObject Bul(string ad)
	{
		return nesneler.FirstOrDefault(n => n.name == ad);
	}

	private GameObject Nesne(string ad)
	{
		GameObject nesne = Bul(ad);
		if (nesne == null)
		{
			nesne = new GameObject(ad);
			nesneler.Add(nesne);
		}
		return nesne;
	}

	private T Betik<T>(GameObject nesne) where T : MonoBehaviour, new()
	{
		T betik = nesne.AddComponent<T>();
		betikler.Add(betik);
		return betik;
	}

	/// <summary>
	/// Fills each empty object or label field with the scene's object of that name.
	/// </summary>
	private void Doldur()
	{
		foreach (MonoBehaviour betik in betikler)
		{
			foreach (FieldInfo alan in betik.GetType().GetFields())
			{
				// Fields already set, either in SahneYukle before this call or by an initializer,
				// keep their value; only public fields are seen, since GetFields is given no
				// binding flags.
				if (alan.GetValue(betik) != null) continue;
				if (alan.FieldType == typeof(GameObject))
				{
					alan.SetValue(betik, Nesne(alan.Name));
				}
				else if (alan.FieldType == typeof(Text))
				{
					GameObject nesne = Nesne(alan.Name);
					// Reuses a Text that is already on the object, so the label made earlier keeps
					// its text, such as uiTextDosyasi's "AYARLAR".
					alan.SetValue(betik, nesne.GetComponent<Text>() ?? nesne.AddComponent<Text>());
				}
			}
		}
	}

	private void Kapat(params string[] adlar)
	{
		foreach (string ad in adlar)
		{
			// Each name must already exist, made by Nesne or by Doldur for a field of that name;
			// otherwise SetActive is called on null.
			Bul(ad).SetActive(false);
		}
	}

	public virtual void SahneYukle(string ad)
	{
		sahne = ad;
		// Drops every object of the previous scene; references held elsewhere still point at the
		// old objects, which Bul no longer returns.
		nesneler.Clear();
		betikler.Clear();
		if (ad == "dilsecimi")
		{
			Betik<dilsecimi>(Nesne("DilSecimi"));
			Doldur();
			Kapat("kapatilacak");
		}
		else if (ad == "AnaMenu")
		{
			GameObject menu = Nesne("Menu");
			menu.AddComponent<AudioSource>();
			Betik<AnaMenuKod1>(menu).MenuButonClickSes = new AudioClip { name = "MenuButonClickSes" };
			Betik<AnaMenuKod>(menu).yukleniyore = Nesne("Yukleniyor");
			Betik<dilsecimi_ayarlardan>(menu);
			Betik<ARKACAMYAZI>(menu);
			GameObject etiket = Nesne("uiTextDosyasi");
			etiket.AddComponent<Text>().text = "AYARLAR";
			Coklu_dil dil = Betik<Coklu_dil>(etiket);
			dil.metinTR = "Ayarlar";
			dil.metinENG = "Settings";
			dil.metinBRA = "Configurações";
			Betik<gezegen_donmesi>(Nesne("gezegen")).hiz = 30;
			Nesne("tipo").AddComponent<Renderer>();
			Betik<renk>(Nesne("tipo"));
			Doldur();
			Bul("OyuncuAdiGoster").GetComponent<Text>().text = "Oyuncu";
			Kapat("ZamanaKarsi", "Yaris", "SonsuzYol", "Modifiye", "JetonAl", "Hakkinda", "Ayarlar", "Yukleniyor",
				"ModifiyePlaka", "SensorSecili", "DireksiyonSecili", "YuksekSecili", "DusukSecili");
		}
		else
		{
			Betik<OyuniciMenu>(Nesne("OyunMenusu")).mapadi = ad;
			Nesne("tipo").AddComponent<Renderer>();
			Betik<renk>(Nesne("tipo"));
			Doldur();
			Kapat("DuraklatmaMenusuu");
		}
		// Walks a copy, so the list may change during a Start without breaking the loop.
		foreach (MonoBehaviour betik in betikler.ToArray())
		{
			Cagir(betik, "Start");
		}
	}

	private static void Cagir(MonoBehaviour betik, string ileti)
	{
		// Only a public method with no parameters is found, so a private Start or Update, or one
		// with arguments, is never called.
		MethodInfo yontem = betik.GetType().GetMethod(ileti, Type.EmptyTypes);
		if (yontem != null)
		{
			yontem.Invoke(betik, null);
		}
	}

	/// <summary>
	/// The button of that name, wired as a scene's button is; AnaMenuKod1's comes first.
	/// </summary>
	public virtual UnityAction Dugme(string ad)
	{
		// OrderBy is stable, so after AnaMenuKod1 the other scripts stay in load order;
		// DeclaredOnly skips inherited methods.
		foreach (MonoBehaviour betik in betikler.OrderBy(b => b is AnaMenuKod1 ? 0 : 1))
		{
			MethodInfo yontem = betik.GetType().GetMethod(ad, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (yontem != null)
			{
				return (UnityAction)yontem.CreateDelegate(typeof(UnityAction), betik);
			}
		}
		return null;
	}

	/// <summary>
	/// One frame: the click, then Update on the scripts of active objects, then the scene asked for.
	/// </summary>
	public virtual void Kare(UnityAction tik = null)
	{
		// At time scale 0 the delta is 0 and per-frame movement stops; at 1 it is 0.5 seconds.
		Time.deltaTime = KareSuresi * Time.timeScale;
		if (tik != null)
		{
			tik();
		}
		foreach (MonoBehaviour betik in betikler.ToArray())
		{
			if (betik.gameObject.activeSelf)
			{
				Cagir(betik, "Update");
			}
		}
		// An axis lasts one frame: "tus X" sets it, Update reads it, and this clears it.
		Input.axes.Clear();
		string istenen = Application.requestedScene;
		// Cleared before loading, so a Start in the new scene may request another scene for the
		// next frame.
		Application.requestedScene = null;
		if (istenen != null)
		{
			string bulunan = Sahneler.FirstOrDefault(s => string.Equals(s, istenen, StringComparison.OrdinalIgnoreCase));
			if (bulunan == null)
			{
				Console.WriteLine("sahne yok: " + istenen);
			}
			else
			{
				SahneYukle(bulunan);
			}
		}
	}

	/// <summary>
	/// One typed command: a button, "yaz TEXT", "tus AXIS" or "bekle N".
	/// </summary>
	public virtual void Komut(string satir)
	{
		// Splits only at the first space, so "yaz 06 TR 1923" gives p[1] = "06 TR 1923".
		string[] p = satir.Trim().Split(' ', 2);
		GameObject girdi = Bul("arkacamTextInput");
		// A one-word line is looked up as a button; "yaz", "tus" and "bekle" count only with an
		// argument, and anything else is reported as unknown.
		UnityAction dugme = p.Length == 1 ? Dugme(p[0]) : null;
		int sayi;
		if (p[0] == "yaz" && p.Length == 2 && girdi != null)
		{
			// The text is set inside the click, so it lands before that frame's Update.
			Kare(() => girdi.GetComponent<Text>().text = p[1]);
		}
		else if (p[0] == "tus" && p.Length == 2)
		{
			Input.axes[p[1]] = 1f;
			Kare();
		}
		else if (p[0] == "bekle" && p.Length == 2 && int.TryParse(p[1], out sayi))
		{
			for (int i = 0; i < sayi; i++)
			{
				Kare();
			}
		}
		else if (dugme != null)
		{
			Kare(dugme);
		}
		else
		{
			Console.WriteLine("bilinmeyen komut: " + satir);
		}
	}

	public virtual string Durum()
	{
		List<string> satirlar = new List<string>();
		satirlar.Add("sahne: " + sahne);
		satirlar.Add("etkin: " + string.Join(", ", nesneler.Where(n => n.activeSelf).Select(n => n.name)));
		satirlar.Add("yazilar: " + string.Join(", ", nesneler.Select(n => n.GetComponent<Text>()).Where(t => t != null)
			.Select(t => t.name + " = \"" + t.text + "\"")));
		string genel = string.Format(CultureInfo.InvariantCulture, "kalite: {0}, ses: {1}, zaman: {2}",
			QualitySettings.currentLevel, AudioListener.volume, Time.timeScale);
		if (Bul("gezegen") != null)
		{
			genel += string.Format(CultureInfo.InvariantCulture, ", gezegen y: {0}", Bul("gezegen").transform.eulerAngles.y);
		}
		if (Bul("tipo") != null)
		{
			genel += ", araba rengi: " + Bul("tipo").GetComponent<Renderer>().material.color;
		}
		satirlar.Add(genel);
		return string.Join(Environment.NewLine, satirlar);
	}
}
