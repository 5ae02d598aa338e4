/*
 * Spins the object about its y axis at hiz degrees per second; hiz 30 at 0.02 s per frame adds 0.6
 * degrees.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class gezegen_donmesi : UnityEngine.MonoBehaviour
{
    public float hiz;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 acilar = gameObject.transform.eulerAngles;
		acilar.y += Time.deltaTime * hiz;
		gameObject.transform.eulerAngles = acilar;
	}
	public virtual void Main()
	{
	}
}
