/*
 * Once Tilt.DeadOk is set, detaches the object and gives it a solid collider and a Rigidbody so
 * that physics moves it freely.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DeadBow : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Tilt.DeadOk)
		{
			collider.isTrigger = false;
			// This runs every frame while DeadOk holds, so the check keeps the Rigidbody from
			// being added more than once.
			if (rigidbody == null)
			{
				gameObject.AddComponent(typeof(Rigidbody));
			}
			transform.parent = null;
		}
	}

	public virtual void Main()
	{
	}
}
