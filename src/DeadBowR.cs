/*
 * When Tilt.DeadOk is set, puts the object under Unicycle222 with a solid collider. When
 * Tilt.DeadGround is set, it detaches the object, adds a Rigidbody if needed, and gives one upward
 * push of 700.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DeadBowR : MonoBehaviour
{
	[NonSerialized]
	public static bool F;

	static DeadBowR()
	{
		F = false;
	}

	public virtual void Start()
	{
		F = false;
	}

	public virtual void Update()
	{
		if (Tilt.DeadOk)
		{
			transform.parent = GameObject.Find("Unicycle222").transform;
			collider.isTrigger = false;
		}
		if (Tilt.DeadGround)
		{
			if (rigidbody == null)
			{
				gameObject.AddComponent(typeof(Rigidbody));
			}
			transform.parent = null;
			// F is static, so only the first instance to reach this point is pushed, until a Start
			// resets F.
			if (!F)
			{
				rigidbody.AddForce(0f, 700f, 0f);
				F = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
