/*
 * Shakes the camera once, when Tilt.DeadGround is set. Shake records the current pose and starts
 * an intensity value. Update then lowers that value each frame and jitters position and rotation
 * around the recorded pose until it reaches zero. OverOk keeps the shake from restarting until
 * Start runs again.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CamDead : MonoBehaviour
{
	public bool OverOk;

	public Vector3 originPosition;

	public Quaternion originRotation;

	public float shake_decay;

	public float shake_intensity;

	[NonSerialized]
	public static bool ShotShock;

	static CamDead()
	{
		ShotShock = false;
	}

	public virtual void Start()
	{
		OverOk = false;
		ShotShock = false;
	}

	public virtual void Update()
	{
		if (Tilt.DeadGround && !OverOk)
		{
			print("FUCK");
			Shake();
		}
		// Starting at 0.2 and falling by 0.002 per frame, the shake lasts about 100 frames. The
		// position offset is a random point inside a sphere with the intensity as its radius.
		if (!(shake_intensity <= 0))
		{
			transform.position = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity;
			// Each quaternion component is offset directly by up to a fifth of the intensity,
			// without normalizing.
			transform.rotation = new Quaternion(originRotation.x + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.2f, originRotation.y + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.2f, originRotation.z + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.2f, originRotation.w + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.2f);
			shake_intensity -= shake_decay;
		}
	}

	public virtual void Shake()
	{
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = 0.2f;
		shake_decay = 0.002f;
		OverOk = true;
		ShotShock = false;
	}

	public virtual void Main()
	{
	}
}
