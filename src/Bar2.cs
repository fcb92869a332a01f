/*
 * Each frame, positions the object on X from the shared Tilt.ManRo value and stores ManRo plus one
 * in R.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Bar2 : MonoBehaviour
{
	public float R;

	public Bar2()
	{
		R = 0f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		R = Tilt.ManRo + 1;
		Vector3 localPosition = transform.localPosition;
		// This is a linear mapping: ManRo 0 gives x = -5, ManRo 1 gives x = -22, and ManRo -1
		// gives x = 12.
		localPosition.x = -Tilt.ManRo * 17 - 5;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}
