/*
 * Counts myTimer down from 20 seconds by default while the shared flags show play in progress, and
 * publishes the remaining whole seconds in Clock. When less than one second is left, it sets
 * Tilt.TimeUp, vibrates the device, and raises TimeupS for a single frame. Start resets the shared
 * flags.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CounDown : MonoBehaviour
{
	private float timeNow;

	[NonSerialized]
	public static bool Timeup;

	[NonSerialized]
	public static bool TimeupS;

	[NonSerialized]
	public static bool Timeupend;

	public float myTimer;

	public int myTimer2;

	[NonSerialized]
	public static int Clock;

	public CounDown()
	{
		myTimer = 20f;
		myTimer2 = UnityBuiltins.parseInt(myTimer);
	}

	static CounDown()
	{
		Timeup = false;
		TimeupS = false;
		Timeupend = false;
		Clock = 0;
	}

	public virtual void Start()
	{
		Timeup = false;
		TimeupS = false;
		Timeupend = false;
		Clock = 0;
	}

	public virtual void Update()
	{
		// The timer pauses while any death, goal or water flag is set, or before
		// GameStart2.StartCanGo.
		if (GameStart2.StartCanGo && !Tilt.DeadOk && !Tilt.DeadGround && !Tilt.GoalOk && !Tilt.WaterDead)
		{
			myTimer -= Time.deltaTime;
			if (!(myTimer <= 0))
			{
				Clock = UnityBuiltins.parseInt(myTimer);
			}
		}
		// Timeupend makes this block run only once, even though the timer stays below 1.
		if (!(myTimer >= 1) && !Timeup && !Timeupend)
		{
			Tilt.TimeUp = true;
			TimeupS = true;
			Timeup = true;
			iPhoneUtils.Vibrate();
			Timeupend = true;
		}
		// TimeupS is cleared in the same Update that set it.
		if (TimeupS)
		{
			TimeupS = false;
		}
	}

	public virtual void Main()
	{
	}
}
