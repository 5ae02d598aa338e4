/*
 * Saves typed text under the "ArkaCam" preference and mirrors the stored value into two labels
 * every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class ARKACAMYAZI : UnityEngine.MonoBehaviour
{
    public Text gostermelik_arkacam;
    public Text gostermelik_arkacam2;
    public Text arkacamTextInput;

	public virtual void Update()
	{
		// The labels read storage rather than the input field, so they change only after Baslatma
		// saves.
		gostermelik_arkacam.text = PlayerPrefs.GetString("ArkaCam");
		gostermelik_arkacam2.text = PlayerPrefs.GetString("ArkaCam");
	}

	public virtual void Baslatma()
	{
		PlayerPrefs.SetString("ArkaCam",arkacamTextInput.text);
		PlayerPrefs.SetFloat("girisekrani",1f);
		Debug.Log(PlayerPrefs.GetString("ArkaCam"));
	}
	public virtual void Main()
	{
	}
}
