/*
 * Each frame, moves the object along its own X and Y axes by half of speed, toward its parent's
 * origin, and stops on each axis once local position reaches zero or below.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ball1 : MonoBehaviour
{
	public float speed;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The step is per frame and not scaled by Time.deltaTime. With speed 2 it moves 1 unit a
		// frame and can end below zero.
		if (!(transform.localPosition.x <= 0))
		{
			transform.Translate(-0.5f * speed, 0f, 0f, Space.Self);
		}
		if (!(transform.localPosition.y <= 0))
		{
			transform.Translate(0f, -0.5f * speed, 0f, Space.Self);
		}
	}

	public virtual void Main()
	{
	}
}
