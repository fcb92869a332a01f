/*
 * Static play state that the scripts share: the tilt ManRo, the end flags DeadOk, DeadGround,
 * GoalOk, WaterDead and TimeUp, and GoIn and JCam.
 */
using System;
using UnityEngine;

[Serializable]
public class Tilt : MonoBehaviour
{
	[NonSerialized]
	public static float ManRo;

	[NonSerialized]
	public static bool DeadGround;

	[NonSerialized]
	public static bool DeadOk;

	[NonSerialized]
	public static bool GoalOk;

	[NonSerialized]
	public static bool WaterDead;

	[NonSerialized]
	public static bool TimeUp;

	[NonSerialized]
	public static bool GoIn;

	[NonSerialized]
	public static bool JCam;
}
