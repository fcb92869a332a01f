// The engine's part for the scripts in src/: the scene as the inspector would set it, the frames, and one
// play set through the state fields, printed once a second and at each event.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Example
{
	static T Add<T>(GameObject g) where T : Component
	{
		return (T)g.AddComponent(typeof(T));
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// A prefab is an asset, out of the scene.
	static Transform Prefab(GameObject ball)
	{
		BallTh th = Add<BallTh>(ball);
		th.Left = -300;
		th.WallDown = -100;
		Add<Rigidbody>(ball);
		// Destroy only takes the ball out of GameObject.scene. It keeps Ball1 or Ball2, BallTh and
		// Rigidbody, so it gets no messages but Instantiate can still copy it.
		UnityEngine.Object.Destroy(ball);
		return ball.transform;
	}

	static void Send(string message)
	{
		// Iterates a copy, because scripts may add objects (Instantiate) or remove them (Destroy)
		// during the message, and changing the live list would break its enumeration.
		foreach (GameObject g in GameObject.scene.ToArray())
		{
			g.SendMessage(message);
		}
	}

	static T Live<T>() where T : Component
	{
		// Returns the first object in scene order that has a T, and throws if none has one, so a
		// BallTh clone must exist by frame 125.
		return GameObject.scene.Select(g => (T)g.GetComponent(typeof(T))).First(c => c != null);
	}

	static void Main()
	{
		Screen.width = 1600;
		Screen.height = 960;
		// Each loop pass is one 0.02 s frame, so the printed time is frame × 0.02 and the 255
		// frames cover 5.1 s.
		Time.deltaTime = 0.02f;
		Level1.level = 1;
		GameObject unicycle = Make("Unicycle222", 0f, 0f, 0f);
		// FruitBow reacts only to a collider on an object tagged Man, and frame 175 relies on
		// this.
		unicycle.tag = "Man";
		Collider rider = Add<Collider>(unicycle);
		GameObject[] parts = { Make("Seat", 0f, 2f, 0f), Make("Wheel", 0f, 0.5f, 0f), Make("Pedal", 0.3f, 0.5f, 0f) };
		foreach (GameObject part in parts)
		{
			part.transform.parent = unicycle.transform;
			Add<Collider>(part).isTrigger = true;
			part.AddComponent(part == parts[0] ? typeof(DeadBow) : typeof(DeadBowR));
		}
		GameObject cam = Make("Camera", 0f, 5f, -10f);
		Add<Follow>(cam).target = unicycle.transform;
		Add<CamDead>(cam);
		// The spawner copies a prefab at Create or Create2 and parents the copy under BCam, so a
		// clone from Create starts at local (6, 4, 0).
		Make("BCam", 0f, 2f, 5f);
		Make("Create", 6f, 6f, 5f);
		Make("Create2", -6f, -6f, 5f);
		Ball1 ball1 = Add<Ball1>(new GameObject("Ball1"));
		ball1.speed = 0.2f;
		Ball2 ball2 = Add<Ball2>(new GameObject("Ball2"));
		ball2.speed = 0.2f;
		CreateBall spawner = Add<CreateBall>(new GameObject("Spawner"));
		spawner.C = true;
		spawner.CanCreateTime = 3f;
		spawner.prefab = Prefab(ball1.gameObject);
		spawner.prefab2 = Prefab(ball2.gameObject);
		Transform bar = Add<Bar2>(new GameObject("Bar")).transform;
		GameObject arrow = new GameObject("Arrow");
		GUITexture arrowTexture = Add<GUITexture>(arrow);
		Add<GUIARR>(arrow);
		// Down sits at viewport (0.9, 0.1). On a 1600 × 960 screen its inset covers x 1390 to 1490
		// and y 46 to 146, centred on the frame-50 touch at (1440, 96).
		GameObject down = Make("Down", 0.9f, 0.1f, 0f);
		GUITexture button = Add<GUITexture>(down);
		button.pixelInset = new Rect(-50f, -50f, 100f, 100f);
		Add<DownGui>(down).DownButton = button;
		GameObject hud = new GameObject("HUD");
		Add<CounDown>(hud);
		CounDownGui clock = Add<CounDownGui>(hud);
		clock.Button1Pos = new Vector2(400f, 30f);
		clock.Button1Size = new Vector2(100f, 40f);
		FSize label = Add<FSize>(hud);
		label.Button1Pos = new Vector2(100f, 30f);
		label.Button1Size = new Vector2(120f, 40f);
		GameObject wall = Make("Wall", 0f, 0f, 5f);
		wall.tag = "Wall";
		Collider wallCollider = Add<Collider>(wall);
		GameObject splash = new GameObject("Splash");
		// Splash is only a template: it is out of the scene, and a fruit copies it when it bursts.
		UnityEngine.Object.Destroy(splash);
		for (int i = 1; i <= 2; i++)
		{
			GameObject fruit = Make("Fruit" + i, 2f * i, 1f, 3f);
			Add<AudioSource>(fruit);
			FruitBow bow = Add<FruitBow>(fruit);
			bow.BowSound = new AudioClip { name = "BowSound" };
			bow.projectile2 = splash;
		}

		Send("Awake");
		Send("Start");
		TextWriter stdout = Console.Out;
		int balls = 0;
		for (int frame = 1; frame <= 255; frame++)
		{
			// Script output for the frame is captured here and printed only if the frame is
			// reported below.
			StringWriter lines = new StringWriter();
			Console.SetOut(lines);
			string what = null;
			switch (frame)
			{
				case 25:
					GameStart2.StartCanGo = Tilt.GoIn = true;
					Tilt.ManRo = 0.2f;
					what = "start signal, tilt 0.2";
					break;
				case 50:
					Input.touches = new[] { new Touch { position = new Vector2(1440f, 96f), phase = TouchPhase.Began } };
					what = "finger on the down button";
					break;
				case 100:
					// Touch is a struct, so this changes the phase in the array element itself;
					// frame 101 then removes the finger.
					Input.touches[0].phase = TouchPhase.Ended;
					what = "finger lifted";
					break;
				case 101:
					Input.touches = new Touch[0];
					break;
				case 125:
					// The stub has no physics, so trigger events are called directly.
					Live<BallTh>().OnTriggerEnter(wallCollider);
					what = "a ball meets the wall";
					break;
				case 150:
					T.BowOk = true;
					what = "BowOk";
					break;
				case 175:
					Live<FruitBow>().OnTriggerEnter(rider);
					what = "the rider touches a fruit";
					break;
				case 200:
					Tilt.DeadOk = true;
					what = "crash";
					break;
				case 205:
					Tilt.DeadGround = true;
					what = "ground";
					break;
			}
			Send("Update");
			Send("FixedUpdate");
			Send("OnGUI");
			Console.SetOut(stdout);
			// Balls are counted by BallTh, so the two prefabs, which are out of the scene, never
			// count.
			GameObject[] live = GameObject.scene.Where(g => g.GetComponent(typeof(BallTh)) != null).ToArray();
			// A frame is reported on an event, on every 50th frame (once a second), or when the
			// ball count changes.
			if (what != null || frame % 50 == 0 || live.Length != balls)
			{
				Console.Write(lines);
				Console.WriteLine($"== {frame * 0.02f:F2} s {what}: clock {CounDown.Clock}, {live.Length} balls {string.Join(" ", live.Select(b => b.transform.localPosition))}, camera {cam.transform.position}, bar x {bar.localPosition.x}, arrow x {arrowTexture.pixelInset.x}, DownOk {DownGui.DownOk}, parents {string.Join(" ", parts.Select(p => p.name + ":" + (p.transform.parent == null ? "none" : p.transform.parent.name)))}");
			}
			balls = live.Length;
		}
	}
}
