/*
 * A smooth-follow camera. On each physics step it nudges its height and distance according to
 * shared game flags. It then eases its yaw and height toward the target's and places itself
 * distance units behind the target, looking at it. Goal or time-up lowers it toward height 4 and
 * distance 10, Tilt.JCam raises it and moves it in, and normal play returns it to 10 and 10.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class Follow : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public Follow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}

	public virtual void FixedUpdate()
	{
		if (target == null)
		{
			return;
		}
		if (Tilt.GoalOk || Tilt.TimeUp)
		{
			// Steps are one unit per FixedUpdate and not scaled by time, so going from height 10
			// to 4 takes six steps.
			if (!(height <= 4))
			{
				height--;
			}
			if (!(distance >= 10))
			{
				distance++;
			}
		}
		if (Tilt.JCam && GameStart2.StartCanGo && !Tilt.GoalOk && !Tilt.TimeUp)
		{
			// The height rises in whole steps and stops at the first value at or past 17.46, which
			// is 18 when starting from 10.
			if (!(height >= 17.46f))
			{
				height++;
			}
			if (!(distance <= 1))
			{
				distance--;
			}
		}
		if (GameStart2.StartCanGo && !Tilt.JCam && !Tilt.GoalOk && !Tilt.TimeUp)
		{
			// Both checks run in the same step, so whole-number values settle at exactly 10 and
			// stay there.
			if (!(height <= 10))
			{
				height--;
			}
			if (!(height >= 10))
			{
				height++;
			}
			if (!(distance <= 10))
			{
				distance--;
			}
			if (!(distance >= 10))
			{
				distance++;
			}
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times deltaTime is the fraction of the gap closed per step. With rotationDamping
		// 3 and a 0.02 s step, that is 6%.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = target.position;
		// The backward offset uses only the smoothed yaw. The height is then replaced by the
		// smoothed value, and LookAt tilts the camera down toward the target.
		transform.position -= rotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
