/*
 * Each frame, moves the GUI texture sideways with Tilt.ManRo. ManRo 0 puts its inset x at -150
 * pixels and ManRo 1 at -600.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GUIARR : MonoBehaviour
{
	public virtual void Update()
	{
		Rect pixelInset = guiTexture.pixelInset;
		pixelInset.x = -Tilt.ManRo * 450 - 150;
		guiTexture.pixelInset = pixelInset;
	}

	public virtual void Main()
	{
	}
}
