/*
 * First-run language picker: each button stores a code under "DilAyari" and loads the main menu.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class dilsecimi : UnityEngine.MonoBehaviour
{
    public GameObject kapatilacak;

	public virtual void Update()
	{
		// Tests only that the key exists, so any stored code, even one written from settings,
		// skips the picker straight to the main menu.
		if (PlayerPrefs.HasKey("DilAyari"))
		{
			kapatilacak.SetActive(true);
			Application.LoadLevel("AnaMenu");
		}
	}

	public virtual void TurkceButon()
	{
		PlayerPrefs.SetInt("DilAyari",1);
		Application.LoadLevel("AnaMenu");
	}

	public virtual void IngilizceButon()
	{
		PlayerPrefs.SetInt("DilAyari",2);
		Application.LoadLevel("AnaMenu");
	}

	public virtual void BrazilButon()
	{
		PlayerPrefs.SetInt("DilAyari",3);
		Application.LoadLevel("AnaMenu");
	}
	public virtual void Main()
	{
	}
}
