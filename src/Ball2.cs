/*
 * Mirrors Ball1: each frame it moves the object by half of speed along its own positive X and Y
 * axes while local X or Y is still below zero.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Ball2 : MonoBehaviour
{
	public float speed;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The movement is per frame, so a large speed can carry the position past zero on the last
		// step before the check stops it.
		if (!(transform.localPosition.x >= 0))
		{
			transform.Translate(0.5f * speed, 0f, 0f, Space.Self);
		}
		if (!(transform.localPosition.y >= 0))
		{
			transform.Translate(0f, 0.5f * speed, 0f, Space.Self);
		}
	}

	public virtual void Main()
	{
	}
}
