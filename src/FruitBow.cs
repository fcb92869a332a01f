/*
 * Bursts when the shared flag T.BowOk is set, or when the object touches something tagged Man,
 * which also sets Tilt.WaterDead. A burst spawns projectile2 at this object's pose, destroys this
 * object, and removes the spawned copy after 3 seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FruitBow : MonoBehaviour
{
	public GameObject projectile2;

	public AudioClip BowSound;

	public FruitBow()
	{
		BowSound = null;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (T.BowOk)
		{
			GameObject burst = (GameObject)UnityEngine.Object.Instantiate(projectile2, transform.position, transform.rotation);
			// The flag is cleared right away, so any other FruitBow that updates later in the same
			// frame sees it false.
			T.BowOk = false;
			UnityEngine.Object.Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so transform.position can still be
			// read here.
			AudioSource.PlayClipAtPoint(BowSound, transform.position);
			UnityEngine.Object.Destroy(burst, 3);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Man")
		{
			print("keyin");
			GameObject burst = (GameObject)UnityEngine.Object.Instantiate(projectile2, transform.position, transform.rotation);
			Tilt.WaterDead = true;
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(burst, 3);
		}
	}

	public virtual void Main()
	{
	}
}
