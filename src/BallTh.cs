/*
 * When the trigger touches an object tagged Wall, pushes this object's rigidbody with a force of
 * Left on X and WallDown on Y.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BallTh : MonoBehaviour
{
	public int Left;

	public int WallDown;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// The force is applied once on each trigger entry, so touching the wall again pushes
		// again.
		if (other.gameObject.tag == "Wall")
		{
			rigidbody.AddForce(Left, WallDown, 0f);
		}
	}

	public virtual void Main()
	{
	}
}
