/*
 * Sets the quality level from three buttons to Fastest, Good or Fantastic without storing the
 * "grafikayari" code the other menus read.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class AyarlarMenu : UnityEngine.MonoBehaviour
{
	public virtual void Dusuk()
	{
		QualitySettings.currentLevel = QualityLevel.Fastest;
	}

	public virtual void Orta()
	{
		QualitySettings.currentLevel = QualityLevel.Good;
	}

	public virtual void Yuksek()
	{
		QualitySettings.currentLevel = QualityLevel.Fantastic;
	}
	public virtual void Main()
	{
	}
}
