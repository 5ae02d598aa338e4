// Stand-in for the Unity engine, which does not run here: a plain version of just the members that
// the scripts in src/ and the start (example/) call. Objects, components, saved settings and the
// global switches keep their values; sounds, addresses and logs are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	/// <summary>
	/// Empty here, and nothing in this class calls Start or Update, unlike Unity, whose engine
	/// does; Oyun calls them by reflection.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		private readonly List<Component> bilesenler = new List<Component>();
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T bilesen = new T();
			bilesen.gameObject = this;
			bilesen.name = name;
			bilesenler.Add(bilesen);
			return bilesen;
		}

		public T GetComponent<T>()
		{
			foreach (Component bilesen in bilesenler)
			{
				if (bilesen is T aranan)
				{
					return aranan;
				}
			}
			return default(T);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field with no wrapping, unlike Unity, whose eulerAngles reads back within 0 to
		/// 360.
		/// </summary>
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color black { get { return new Color(0, 0, 0); } }

		/// <summary>
		/// Prints only r, g and b, unlike Unity's ToString, which also gives alpha.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", r, g, b);
		}
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("PlayOneShot: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		// Set by the start at the beginning of each frame.
		public static float deltaTime;
	}

	public static class Input
	{
		// The axes held in this frame; the start fills and clears it.
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// An axis that is not held gives 0 here, where Unity throws for a name missing from its
		/// input settings.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float deger;
			return axes.TryGetValue(axisName, out deger) ? deger : 0f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("Debug.Log: " + message);
		}
	}

	public static class Application
	{
		// The scene asked for; the start switches to it at the end of the frame.
		public static string requestedScene;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			requestedScene = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public enum QualityLevel
	{
		Fastest,
		Good,
		Fantastic
	}

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Fantastic;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class MultilineAttribute : Attribute
	{
	}

	/// <summary>
	/// Typed values kept across restarts in a plain text file, one "key, type, value" line each; the
	/// PLAYERPREFS_FILE environment variable names the file, else playerprefs.txt in the working folder.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> degerler;
		private static string okunanDosya;

		private static string Dosya
		{
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
		}

		private static Dictionary<string, object> Degerler
		{
			get
			{
				if (degerler == null || okunanDosya != Dosya)
				{
					okunanDosya = Dosya;
					degerler = new Dictionary<string, object>();
					if (File.Exists(okunanDosya))
					{
						foreach (string satir in File.ReadAllLines(okunanDosya))
						{
							string[] p = satir.Split('\t', 3);
							if (p.Length < 3) continue;
							if (p[1] == "int") degerler[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
							else if (p[1] == "float") degerler[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
							else degerler[p[0]] = p[2];
						}
					}
				}
				return degerler;
			}
		}

		/// <summary>
		/// Rewrites the whole file on every set, where Unity keeps changes in memory until Save or
		/// quit.
		/// </summary>
		private static void Yaz(string key, object value)
		{
			Degerler[key] = value;
			List<string> satirlar = new List<string>();
			foreach (KeyValuePair<string, object> d in degerler)
			{
				string tur = d.Value is int ? "int" : d.Value is float ? "float" : "string";
				satirlar.Add(d.Key + "\t" + tur + "\t" + Convert.ToString(d.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(okunanDosya, satirlar);
		}

		private static T Oku<T>(string key, T yoksa)
		{
			object deger;
			return Degerler.TryGetValue(key, out deger) && deger is T ? (T)deger : yoksa;
		}

		public static bool HasKey(string key) { return Degerler.ContainsKey(key); }
		public static int GetInt(string key) { return Oku(key, 0); }
		public static float GetFloat(string key) { return Oku(key, 0f); }
		public static string GetString(string key) { return Oku(key, ""); }
		public static void SetInt(string key, int value) { Yaz(key, value); }
		public static void SetFloat(string key, float value) { Yaz(key, value); }
		public static void SetString(string key, string value) { Yaz(key, value); }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
