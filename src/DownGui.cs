/*
 * Maintains the shared DownOk flag from touches on the DownButton texture during live play.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DownGui : MonoBehaviour
{
	public GUITexture DownButton;

	[NonSerialized]
	public static bool DownOk;

	static DownGui()
	{
		DownOk = false;
	}

	public virtual void Start()
	{
		DownOk = false;
	}

	public virtual void Update()
	{
		// While play is stopped the loop is skipped, so DownOk keeps its last value.
		if (!Tilt.DeadOk && !Tilt.DeadGround && !Tilt.GoalOk && !Tilt.TimeUp && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				// HitTest takes the touch's screen position in pixels. A finger that lands on the
				// button and lifts in the same frame ends with DownOk false.
				if (DownButton.HitTest(touch.position))
				{
					DownOk = true;
				}
				// Any finger lifted clears it, until a finger on the button sets it again.
				if (touch.phase == TouchPhase.Ended)
				{
					DownOk = false;
					print("NoStop");
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
