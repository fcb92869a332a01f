/*
 * While C is set and the shared Tilt flags show play in progress, counts Times down each frame.
 * When Times drops below zero, it spawns one of two prefabs at random under BCam and restarts the
 * countdown from CanCreateTime. Spawning halts while the static CreateBallOk is set, and Start
 * clears that flag.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CreateBall : MonoBehaviour
{
	public Transform prefab;

	public Transform prefab2;

	[NonSerialized]
	public static bool CreateBallOk;

	public float CanCreateTime;

	public float Times;

	public int Balls;

	public bool C;

	static CreateBall()
	{
		CreateBallOk = false;
	}

	public virtual void Start()
	{
		CreateBallOk = false;
	}

	public virtual void Update()
	{
		if (!CreateBallOk && C && Tilt.GoIn && !Tilt.DeadGround && !Tilt.TimeUp && !Tilt.GoalOk)
		{
			Times -= Time.deltaTime;
			print("Ball");
			Create();
		}
	}

	public virtual void Create()
	{
		if (!(Times >= 0))
		{
			// The integer overload of Range excludes its maximum, so Balls is 0 or 1 with equal
			// chance.
			Balls = UnityEngine.Random.Range(0, 2);
			print(Balls);
			if (Balls == 0)
			{
				// GameObject.Find runs on every spawn. If the Create, Create2 or BCam object is
				// missing, reading .transform throws.
				Transform ball = (Transform)UnityEngine.Object.Instantiate(prefab, GameObject.Find("Create").transform.position, transform.rotation);
				ball.parent = GameObject.Find("BCam").transform;
				print(Balls);
			}
			if (Balls == 1)
			{
				Transform ball = (Transform)UnityEngine.Object.Instantiate(prefab2, GameObject.Find("Create2").transform.position, transform.rotation);
				ball.parent = GameObject.Find("BCam").transform;
				print("111");
			}
			Times = CanCreateTime;
		}
	}

	public virtual void Main()
	{
	}
}
