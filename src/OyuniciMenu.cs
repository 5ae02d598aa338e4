/*
 * Pauses and resumes play through a pause panel by setting the global time scale and listener
 * volume, and leaves for the main menu or reloads the scene named mapadi.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class OyuniciMenu : UnityEngine.MonoBehaviour
{
    public GameObject DuraklatmaMenusuu;
    public string mapadi;

	public virtual void DuraklatmaMenusu()
	{
		DuraklatmaMenusuu.SetActive(true);
		AudioListener.volume = 0;
		Time.timeScale = 0;
	}

	public virtual void AnaMenu()
	{
		// Time scale and volume carry over between scenes, so both go back to 1 or the next scene
		// would start paused and silent.
		Application.LoadLevel("AnaMenu");
		Time.timeScale = 1;
		AudioListener.volume = 1f;
	}

	public virtual void YenidenBaslat()
	{
		Application.LoadLevel(mapadi);
		Time.timeScale = 1;
		AudioListener.volume = 1f;
	}

	public virtual void DevamEt()
	{
		DuraklatmaMenusuu.SetActive(false);
		Time.timeScale = 1;
		AudioListener.volume = 1f;
	}

	public virtual void Update()
	{
		// Acts only when the "anamenu" axis reads exactly 1.
		if (Input.GetAxis("anamenu") == 1f)
		{
			DuraklatmaMenusuu.SetActive(true);
			AudioListener.volume = 0;
			Time.timeScale = 0.001f;
		}
	}
	public virtual void Main()
	{
	}
}
