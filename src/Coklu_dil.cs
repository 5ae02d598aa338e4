/*
 * Picks one of three multiline texts for a label from the "DilAyari" preference once, at Start;
 * codes 1, 2 and 3 select metinTR, metinENG and metinBRA.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class Coklu_dil : UnityEngine.MonoBehaviour
{
    public Text uiTextDosyasi;
    [Multiline]
    public string metinTR;
    [Multiline]
    public string metinENG;
    [Multiline]
    public string metinBRA;

	public virtual void Start()
	{
		// A missing key reads as 0, which matches no branch, so the label keeps its scene text.
		if (PlayerPrefs.GetInt("DilAyari") == 1)
		{
			uiTextDosyasi.text = metinTR;
		}
		if (PlayerPrefs.GetInt("DilAyari") == 2)
		{
			uiTextDosyasi.text = metinENG;
		}
		if (PlayerPrefs.GetInt("DilAyari") == 3)
		{
			uiTextDosyasi.text = metinBRA;
		}
	}
	public virtual void Main()
	{
	}
}
