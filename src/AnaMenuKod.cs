/*
 * Drives a main menu built from four panels, showing one at a time by switching their active
 * state, plus a switch between the colour and plate panels inside the modify screen. Other buttons
 * store the chosen control scheme as an integer preference, load one of three game scenes, quit,
 * or open external web pages.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class AnaMenuKod : UnityEngine.MonoBehaviour
{
    public GameObject yukleniyore;
	public GameObject AnaMenu;
	public GameObject Ayarlar;
	public GameObject Modifiye;
	public GameObject Hakkinda;
	public GameObject ModifiyeRenk;
	public GameObject ModifiyePlaka;
	
	/// <summary>
	/// The colour and plate panels exclude each other: each of these two methods turns one on and
	/// the other off.
	/// </summary>
	public virtual void mRenk()
	{
		ModifiyeRenk.SetActive(true);
		ModifiyePlaka.SetActive(false);
	}

	public virtual void mPlaka()
	{
		ModifiyeRenk.SetActive(false);
		ModifiyePlaka.SetActive(true);
	}

	public virtual void start()
	{
		AnaMenu.SetActive(true);
		Ayarlar.SetActive(false);
		Hakkinda.SetActive(false);
		Modifiye.SetActive(false);
	}

	public virtual void DireksiyonKontrol()
	{
		// Codes 1, 2 and 3 under "kontrol" are the same values that AnaMenuKod1 and Kontrol write
		// and test to light their markers.
		PlayerPrefs.SetInt("kontrol",1);
	}

	public virtual void DokunmatikKontrol()
	{
		PlayerPrefs.SetInt("kontrol",2);
	}

	public virtual void SensorKontol()
	{
		PlayerPrefs.SetInt("kontrol",3);
	}
	
	public virtual void driftmodu()
	{
		// Shows the loading panel after the scene load is requested; all three scene buttons
		// follow this order.
		Application.LoadLevel("drift");
        yukleniyore.SetActive(true);
	}

    public virtual void yarispisti()
    {
        Application.LoadLevel("yarispisti");
        yukleniyore.SetActive(true);
    }
    

    public virtual void offroad()
    {
        Application.LoadLevel("offroad");
        yukleniyore.SetActive(true);
    }

	public virtual void ayarlarr()
	{
		AnaMenu.SetActive(false);
		Ayarlar.SetActive(true);
		Hakkinda.SetActive(false);
		Modifiye.SetActive(false);
	}

	public virtual void hakkinda2()
	{
		AnaMenu.SetActive(false);
		Ayarlar.SetActive(false);
		Hakkinda.SetActive(true);
		Modifiye.SetActive(false);
	}

	public virtual void anamenudon()
	{
		AnaMenu.SetActive(true);
		Ayarlar.SetActive(false);
		Hakkinda.SetActive(false);
		Modifiye.SetActive(false);
	}

	public virtual void Modifiyee()
	{
		AnaMenu.SetActive(false);
		Ayarlar.SetActive(false);
		Hakkinda.SetActive(false);
		Modifiye.SetActive(true);
	}

	public virtual void Cikis()
	{
		Application.Quit();
	}

	public virtual void faceboook()
	{
		Application.OpenURL("https://www.facebook.com/examplegamestudio");
	}

	public virtual void instagram()
	{
		Application.OpenURL("http://instagram.com/examplegamestudio3d");
	}
	public virtual void Main()
	{
	}
}
