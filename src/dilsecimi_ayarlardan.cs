/*
 * Stores language code 1, 2 or 3 under "DilAyari" from settings and loads the "anamenu" scene;
 * Coklu_dil labels read the code only at Start.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class dilsecimi_ayarlardan : UnityEngine.MonoBehaviour
{
	public virtual void TurkceButon()
	{
		PlayerPrefs.SetInt("DilAyari",1);
		Application.LoadLevel("anamenu");
	}

	public virtual void IngilizceButon()
	{
		PlayerPrefs.SetInt("DilAyari",2);
		Application.LoadLevel("anamenu");
	}

	public virtual void BrazilButon()
	{
		PlayerPrefs.SetInt("DilAyari",3);
		Application.LoadLevel("anamenu");
	}
	public virtual void Main()
	{
	}
}
