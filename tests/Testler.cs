/*
 * Runs the game's scenes through Oyun and checks objects, saved settings and engine switches after
 * each command. Each test gets its own settings file in the temp folder through PLAYERPREFS_FILE.
 * The constructor resets the static engine switches, and Dispose deletes the file, so values saved
 * in one test do not reach the next. Console output is captured in a StringWriter, so tests can
 * look for printed sounds and addresses.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scenes through the start's Oyun class and plays them as a player would.
/// </summary>
public class Testler : IDisposable
{
	/// <summary>
	/// The panels the menu buttons switch between; each panel test expects exactly one of them to
	/// be active after a click.
	/// </summary>
	private static readonly string[] Paneller = { "AnaMenu", "ZamanaKarsi", "Yaris", "SonsuzYol", "Modifiye", "JetonAl", "Hakkinda", "Ayarlar" };
	/// <summary>
	/// A fresh name per instance; PlayerPrefs reloads whenever this path differs from the one it
	/// last read, so each test starts with no saved values.
	/// </summary>
	private readonly string dosya = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	private readonly StringWriter cikti = new StringWriter();

	public Testler()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", dosya);
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Application.requestedScene = null;
		Application.quitRequested = false;
		Console.SetOut(cikti);
	}

	public void Dispose()
	{
		// File.Delete does nothing if no setting was saved and the file was never written.
		File.Delete(dosya);
	}

	private static Oyun Sahne(string ad)
	{
		Oyun oyun = new Oyun();
		// The constructor has already loaded and started the language scene; this replaces it with
		// the one asked for.
		oyun.SahneYukle(ad);
		return oyun;
	}

	private static string[] Etkinler(Oyun oyun, params string[] adlar)
	{
		return adlar.Where(ad => oyun.Bul(ad).activeSelf).ToArray();
	}

	private static string Yazi(Oyun oyun, string ad)
	{
		return oyun.Bul(ad).GetComponent<Text>().text;
	}

	[Fact]
	public void IlkDilSecimiKaydedilirVeSonrakiAcilistaMenuyeGecilir()
	{
		Oyun oyun = new Oyun();
		oyun.Komut("bekle 1");
		Assert.Equal("dilsecimi", oyun.sahne);
		oyun.Komut("IngilizceButon");
		Assert.Equal(2, PlayerPrefs.GetInt("DilAyari"));
		Assert.Equal("AnaMenu", oyun.sahne);

		// A second start with DilAyari saved: SahneYukle hides kapatilacak, and the first frame
		// shows it and moves to the menu.
		Oyun ikinci = new Oyun();
		GameObject perde = ikinci.Bul("kapatilacak");
		Assert.False(perde.activeSelf);
		ikinci.Kare();
		Assert.True(perde.activeSelf);
		Assert.Equal("AnaMenu", ikinci.sahne);
	}

	[Fact]
	public void AyarlardanDilSecimiMenuyuYenidenYukler()
	{
		Oyun oyun = Sahne("AnaMenu");
		GameObject eski = oyun.Bul("uiTextDosyasi");
		Assert.Equal("AYARLAR", Yazi(oyun, "uiTextDosyasi"));
		oyun.Komut("BrazilButon");
		Assert.Equal(3, PlayerPrefs.GetInt("DilAyari"));
		// The reload builds a new object, so the label held from before stays behind and the new
		// one carries the Brazilian text.
		Assert.NotSame(eski, oyun.Bul("uiTextDosyasi"));
		Assert.Equal("Configurações", Yazi(oyun, "uiTextDosyasi"));
	}

	[Fact]
	public void MenuPanelDugmeleriYalnizKendiPanelleriniAcar()
	{
		Oyun oyun = Sahne("AnaMenu");
		string[,] dugmeler = { { "ZamanaKarsi1", "ZamanaKarsi" }, { "Yaris1", "Yaris" }, { "SonsuzYol1", "SonsuzYol" },
			{ "Modifiye1", "Modifiye" }, { "JetonAl2", "JetonAl" }, { "Hakkinda1", "Hakkinda" }, { "Ayarlar11", "Ayarlar" },
			{ "start", "AnaMenu" }, { "Yaris1", "Yaris" }, { "AnaMenu1", "AnaMenu" } };
		for (int i = 0; i < dugmeler.GetLength(0); i++)
		{
			oyun.Komut(dugmeler[i, 0]);
			Assert.Equal(new[] { dugmeler[i, 1] }, Etkinler(oyun, Paneller));
		}
		foreach (string anahtar in new[] { "Jant", "Renk", "Cikartma", "Ruzgarlik" })
		{
			// After these clicks, each of these four keys must hold 1.
			Assert.Equal(1, PlayerPrefs.GetInt(anahtar + "SecimiModifiye"));
		}
		// Twelve list names, three cars by four parts, none of which may be active after the
		// clicks.
		string[] listeler = (from araba in new[] { "Sahin", "Tipo", "Tempra" }
			from parca in new[] { "JantListesi", "ArabaRengi", "Cikartmalar", "Ruzgarlik" }
			select araba + parca).ToArray();
		Assert.Empty(Etkinler(oyun, listeler));
	}

	[Fact]
	public void AnaMenuKodPanelleriVeModifiyeSayfalari()
	{
		Oyun oyun = Sahne("AnaMenu");
		string[,] dugmeler = { { "ayarlarr", "Ayarlar" }, { "hakkinda2", "Hakkinda" }, { "Modifiyee", "Modifiye" }, { "anamenudon", "AnaMenu" } };
		for (int i = 0; i < dugmeler.GetLength(0); i++)
		{
			oyun.Komut(dugmeler[i, 0]);
			Assert.Equal(new[] { dugmeler[i, 1] }, Etkinler(oyun, Paneller));
		}
		oyun.Komut("mPlaka");
		Assert.Equal(new[] { "ModifiyePlaka" }, Etkinler(oyun, "ModifiyeRenk", "ModifiyePlaka"));
		oyun.Komut("mRenk");
		Assert.Equal(new[] { "ModifiyeRenk" }, Etkinler(oyun, "ModifiyeRenk", "ModifiyePlaka"));
	}

	[Fact]
	public void GrafikKalitesiKaydedilirAyarlanirVeIsaretlenir()
	{
		Oyun oyun = Sahne("AnaMenu");
		oyun.Komut("bekle 1");
		// With nothing saved, the first frame marks the middle quality.
		Assert.Equal(new[] { "OrtaSecili" }, Etkinler(oyun, "DusukSecili", "OrtaSecili", "YuksekSecili"));
		object[,] secenekler = { { "KaliteDusuk", QualityLevel.Fastest, "DusukSecili" }, { "KaliteYuksek", QualityLevel.Fantastic, "YuksekSecili" },
			{ "KaliteOrta", QualityLevel.Good, "OrtaSecili" } };
		for (int i = 0; i < secenekler.GetLength(0); i++)
		{
			// Cleared each round, so the click sound must be printed by this very click.
			cikti.GetStringBuilder().Clear();
			oyun.Komut((string)secenekler[i, 0]);
			// The saved value is the enum index plus one: Fastest (0) is saved as 1, Good as 2 and
			// Fantastic as 3.
			Assert.Equal((int)secenekler[i, 1] + 1, PlayerPrefs.GetInt("grafikayari"));
			Assert.Equal(secenekler[i, 1], QualitySettings.currentLevel);
			Assert.Equal(new[] { (string)secenekler[i, 2] }, Etkinler(oyun, "DusukSecili", "OrtaSecili", "YuksekSecili"));
			Assert.Contains("PlayOneShot: MenuButonClickSes", cikti.ToString());
		}
	}

	[Fact]
	public void KontrolSecimiKaydedilirVeIsaretlenir()
	{
		Oyun oyun = Sahne("AnaMenu");
		oyun.Komut("bekle 1");
		Assert.Equal(new[] { "DokunmatikSecili" }, Etkinler(oyun, "DireksiyonSecili", "DokunmatikSecili", "SensorSecili"));
		string[,] secenekler = { { "SensorKontol", "SensorSecili" }, { "DireksiyonKontrol", "DireksiyonSecili" }, { "DokunmatikKontrol", "DokunmatikSecili" } };
		// Saved codes in click order: SensorKontol saves 3, DireksiyonKontrol 1 and
		// DokunmatikKontrol 2.
		int[] kayitlar = { 3, 1, 2 };
		for (int i = 0; i < kayitlar.Length; i++)
		{
			oyun.Komut(secenekler[i, 0]);
			Assert.Equal(kayitlar[i], PlayerPrefs.GetInt("kontrol"));
			Assert.Equal(new[] { secenekler[i, 1] }, Etkinler(oyun, "DireksiyonSecili", "DokunmatikSecili", "SensorSecili"));
		}
	}

	[Fact]
	public void OyuncuAdiKayitliAdiGosterir()
	{
		Oyun oyun = Sahne("AnaMenu");
		oyun.Komut("bekle 1");
		// The name is read on frames, not once, so a name saved mid-scene shows up after the next
		// frame.
		Assert.Equal("", Yazi(oyun, "OyuncuAdiGoster"));
		PlayerPrefs.SetString("kullaniciadi", "Ayse");
		oyun.Komut("bekle 1");
		Assert.Equal("Ayse", Yazi(oyun, "OyuncuAdiGoster"));
	}

	[Fact]
	public void OyunModlariKendiHaritalariniAcar()
	{
		foreach (string mod in new[] { "drift", "yarispisti", "offroad" })
		{
			Oyun oyun = Sahne("AnaMenu");
			GameObject yukleniyor = oyun.Bul("Yukleniyor");
			// The drift button is named driftmodu; the other two buttons share their scene's name.
			oyun.Komut(mod == "drift" ? "driftmodu" : mod);
			Assert.True(yukleniyor.activeSelf);
			Assert.Equal(mod, oyun.sahne);
			GameObject menu = oyun.Bul("OyunMenusu");
			oyun.Komut("YenidenBaslat");
			Assert.Equal(mod, oyun.sahne);
			// YenidenBaslat reloads the same scene, so the menu object is a new one.
			Assert.NotSame(menu, oyun.Bul("OyunMenusu"));
		}
	}

	[Fact]
	public void DuraklatmaMenusuDurdururVeSurdurur()
	{
		Oyun oyun = Sahne("drift");
		oyun.Komut("bekle 1");
		Assert.False(oyun.Bul("DuraklatmaMenusuu").activeSelf);
		oyun.Komut("DuraklatmaMenusu");
		Assert.True(oyun.Bul("DuraklatmaMenusuu").activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		// Pausing mutes the sound and sets time scale to 0; DevamEt brings both back to 1.
		Assert.Equal(0f, Time.timeScale);
		oyun.Komut("DevamEt");
		Assert.False(oyun.Bul("DuraklatmaMenusuu").activeSelf);
		Assert.Equal((1f, 1f), (AudioListener.volume, Time.timeScale));

		// Holds the anamenu axis for one frame, which opens the pause menu just as its button
		// does.
		oyun.Komut("tus anamenu");
		Assert.True(oyun.Bul("DuraklatmaMenusuu").activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		oyun.Komut("YenidenBaslat");
		Assert.Equal("drift", oyun.sahne);
		Assert.False(oyun.Bul("DuraklatmaMenusuu").activeSelf);
		Assert.Equal((1f, 1f), (AudioListener.volume, Time.timeScale));

		oyun.Komut("DuraklatmaMenusu");
		oyun.Komut("AnaMenu");
		Assert.Equal("AnaMenu", oyun.sahne);
		Assert.Equal((1f, 1f), (AudioListener.volume, Time.timeScale));
	}

	[Fact]
	public void PlakaYazisiKaydedilirVeGosterilir()
	{
		Oyun oyun = Sahne("AnaMenu");
		oyun.Komut("yaz 06 TR 1923");
		// Typing alone does not change the shown plate; Baslatma and a following frame are needed.
		Assert.Equal("", Yazi(oyun, "gostermelik_arkacam"));
		oyun.Komut("Baslatma");
		oyun.Komut("bekle 1");
		Assert.Equal("06 TR 1923", PlayerPrefs.GetString("ArkaCam"));
		Assert.Equal("06 TR 1923", Yazi(oyun, "gostermelik_arkacam"));
		Assert.Equal("06 TR 1923", Yazi(oyun, "gostermelik_arkacam2"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("girisekrani"));
	}

	[Fact]
	public void ArabaRengiKayitliRenkleBaslar()
	{
		PlayerPrefs.SetInt("renk", 2);
		// Saved colour codes: 2 gives gray, 7 gives red, and 0 leaves the material's default
		// white.
		Assert.Equal(Color.gray, Sahne("drift").Bul("tipo").GetComponent<Renderer>().material.color);
		PlayerPrefs.SetInt("renk", 7);
		Assert.Equal(Color.red, Sahne("AnaMenu").Bul("tipo").GetComponent<Renderer>().material.color);
		PlayerPrefs.SetInt("renk", 0);
		Assert.Equal(new Color(1, 1, 1), Sahne("drift").Bul("tipo").GetComponent<Renderer>().material.color);
	}

	[Fact]
	public void GezegenHerKaredeDoner()
	{
		Oyun oyun = Sahne("AnaMenu");
		oyun.Komut("bekle 2");
		// Two frames of 0.5 s at 30 degrees per second turn it 2 × 30 × 0.5 = 30 degrees; at time
		// scale 0 the delta is 0, so it stays at 30.
		Assert.Equal(2 * 30 * Oyun.KareSuresi, oyun.Bul("gezegen").transform.eulerAngles.y);
		Time.timeScale = 0f;
		oyun.Komut("bekle 1");
		Assert.Equal(2 * 30 * Oyun.KareSuresi, oyun.Bul("gezegen").transform.eulerAngles.y);
	}

	[Fact]
	public void CikisVeBaglantilar()
	{
		Oyun oyun = Sahne("AnaMenu");
		oyun.Komut("faceboook");
		oyun.Komut("instagram");
		Assert.Contains("OpenURL: http://facebook.com/examplegamestudio", cikti.ToString());
		Assert.Contains("OpenURL: http://instagram.com/examplegamestudio3d", cikti.ToString());
		// Opening the links must not quit; only Cikis sets the quit flag.
		Assert.False(Application.quitRequested);
		oyun.Komut("Cikis");
		Assert.True(Application.quitRequested);
	}
}
