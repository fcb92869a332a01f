/*
 * Runs each gameplay script directly against the stub engine and checks the scene, the shared
 * static flags and the console output it leaves. The constructor captures the console and sets a
 * 0.02 s frame and a 1600 × 960 screen. Dispose restores the console, and Reset clears the scene,
 * the touches and each public static field of the state classes, so every test starts from
 * defaults. Tests call Start, Update, FixedUpdate or trigger methods themselves, in engine order.
 * Parallel runs are off because all of this state is static.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/jobs.md, with the rules it rests on, run as the engine would run the scripts.
public class JobTests : IDisposable
{
	private readonly TextWriter stdout = Console.Out;

	private readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		Console.SetOut(output);
		Time.deltaTime = 0.02f;
		Screen.width = 1600;
		Screen.height = 960;
	}

	public void Dispose()
	{
		Console.SetOut(stdout);
		Reset();
	}

	private static void Reset()
	{
		GameObject.scene.Clear();
		Input.touches = new Touch[0];
		foreach (Type type in new[] { typeof(Tilt), typeof(GameStart2), typeof(T), typeof(Level1), typeof(CounDown) })
		{
			foreach (var field in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
			{
				field.SetValue(null, Activator.CreateInstance(field.FieldType));
			}
		}
	}

	private static GameObject Make(string name, float x = 0f, float y = 0f)
	{
		// An object with the same name is reused without being moved, so x and y only place a new
		// one; this puts several components on one object.
		GameObject g = GameObject.Find(name);
		if (g == null)
		{
			g = new GameObject(name);
			g.transform.position = new Vector3(x, y, 0f);
		}
		return g;
	}

	private static X Add<X>(string name, float x = 0f, float y = 0f) where X : Component
	{
		return (X)Make(name, x, y).AddComponent(typeof(X));
	}

	[Fact]
	public void BallsSlideTowardTheirCorner()
	{
		Ball1 ball1 = Add<Ball1>("Ball1", 0.5f, 0.25f);
		Ball2 ball2 = Add<Ball2>("Ball2", -0.5f, -0.25f);
		ball1.speed = ball2.speed = 0.5f;
		for (int i = 0; i < 3; i++)
		{
			ball1.Update();
			ball2.Update();
		}
		Assert.Equal(new Vector3(0f, 0f, 0f), ball1.transform.localPosition);
		Assert.Equal(new Vector3(0f, 0f, 0f), ball2.transform.localPosition);
	}

	private CreateBall Spawner()
	{
		// A clone's local position is its spawn point less BCam's: (1, 2) - (10, 0) = (-9, 2) from
		// Create, and (4, 5) - (10, 0) = (-6, 5) from Create2.
		Make("Create", 1f, 2f);
		Make("Create2", 4f, 5f);
		Make("BCam", 10f);
		CreateBall spawner = Add<CreateBall>("Spawner");
		spawner.prefab = Add<Ball1>("Prefab").transform;
		spawner.prefab2 = Add<Ball2>("Prefab2").transform;
		// With the prefabs out of the scene, four objects are left (Create, Create2, BCam,
		// Spawner), so one clone makes five.
		UnityEngine.Object.Destroy(spawner.prefab.gameObject);
		UnityEngine.Object.Destroy(spawner.prefab2.gameObject);
		spawner.C = Tilt.GoIn = true;
		spawner.CanCreateTime = 3f;
		spawner.Start();
		return spawner;
	}

	[Fact]
	public void SpawnerCopiesAPrefabUnderBCamEachTimeTheCountRunsOut()
	{
		CreateBall spawner = Spawner();
		spawner.Update();
		spawner.Update();
		GameObject copy = GameObject.scene[GameObject.scene.Count - 1];
		bool first = copy.name == "Prefab(Clone)";
		Assert.Equal(first ? "Prefab(Clone)" : "Prefab2(Clone)", copy.name);
		Assert.Equal(first ? new Vector3(-9f, 2f, 0f) : new Vector3(-6f, 5f, 0f), copy.transform.localPosition);
		Assert.Same(GameObject.Find("BCam").transform, copy.transform.parent);
		Assert.Equal(5, GameObject.scene.Count);
		// 2.98 is the 3 s interval less one 0.02 s frame.
		Assert.Equal(2.98f, spawner.Times, 4);
	}

	[Fact]
	public void NoBallOutsideLivePlay()
	{
		// Each condition alone must block a spawn. Reset clears the static scene and flags between
		// runs, and Spawner sets C and GoIn again.
		foreach (Action<CreateBall> stop in new Action<CreateBall>[] { s => s.C = false, s => Tilt.GoIn = false, s => Tilt.DeadGround = true, s => Tilt.TimeUp = true, s => Tilt.GoalOk = true })
		{
			CreateBall spawner = Spawner();
			stop(spawner);
			spawner.Update();
			Assert.Equal(4, GameObject.scene.Count);
			Reset();
		}
	}

	[Fact]
	public void OnlyAWallPushesABall()
	{
		BallTh ball = Add<BallTh>("Ball");
		Add<Rigidbody>("Ball");
		ball.Left = -300;
		ball.WallDown = -100;
		Collider wall = Add<Collider>("Wall");
		ball.OnTriggerEnter(wall);
		// A collider not tagged Wall writes nothing; once it is tagged, the ball gets AddForce of
		// (Left, WallDown, 0).
		Assert.Equal("", output.ToString());
		wall.gameObject.tag = "Wall";
		ball.OnTriggerEnter(wall);
		Assert.Equal("AddForce Ball (-300.00, -100.00, 0.00)", output.ToString().Trim());
	}

	[Fact]
	public void TiltMovesBarAndArrow()
	{
		Tilt.ManRo = 0.2f;
		Bar2 bar = Add<Bar2>("Bar");
		GUITexture arrow = Add<GUITexture>("Arrow");
		Add<GUIARR>("Arrow").Update();
		bar.Update();
		Assert.Equal(-8.4f, bar.transform.localPosition.x, 4);
		Assert.Equal(1.2f, bar.R, 4);
		Assert.Equal(-240f, arrow.pixelInset.x, 4);
	}

	[Fact]
	public void CountdownRunsAfterTheStartSignalAndFiresTimeUpOnce()
	{
		CounDown countdown = Add<CounDown>("HUD");
		countdown.Start();
		Time.deltaTime = 0.5f;
		countdown.Update();
		// Before the start signal the timer stays at 20, even with a 0.5 s frame.
		Assert.Equal(20f, countdown.myTimer);
		GameStart2.StartCanGo = true;
		countdown.Update();
		// 20 - 0.5 = 19.5 s, which shows as a Clock of 19.
		Assert.Equal(19, CounDown.Clock);
		// A 20 s frame runs the timer out; after two updates there must still be only one Vibrate
		// line, and Clock stays at 19.
		Time.deltaTime = 20f;
		countdown.Update();
		countdown.Update();
		Assert.Equal((19, true, "Vibrate"), (CounDown.Clock, Tilt.TimeUp, output.ToString().Trim()));
	}

	[Fact]
	public void CountdownStopsOnCrashGoalOrDrowning()
	{
		CounDown countdown = Add<CounDown>("HUD");
		GameStart2.StartCanGo = true;
		foreach (Action<bool> stop in new Action<bool>[] { b => Tilt.DeadOk = b, b => Tilt.DeadGround = b, b => Tilt.GoalOk = b, b => Tilt.WaterDead = b })
		{
			stop(true);
			countdown.Update();
			stop(false);
		}
		Assert.Equal(20f, countdown.myTimer);
	}

	[Fact]
	public void HudDrawsClockAndLevelScaledToTheScreen()
	{
		CounDownGui clock = Add<CounDownGui>("HUD");
		FSize label = Add<FSize>("HUD");
		// Pos (400, 30) and size (100, 40) come out doubled about a pivot at (100, 40): x = 100 +
		// (400 - 100) × 2 = 700 and y = 40 + (30 - 40) × 2 = 20.
		clock.Button1Pos = label.Button1Pos = new Vector2(400f, 30f);
		clock.Button1Size = label.Button1Size = new Vector2(100f, 40f);
		CounDown.Clock = 12;
		Level1.level = 3;
		clock.gameObject.SendMessage("Awake");
		clock.gameObject.SendMessage("OnGUI");
		Assert.Equal("Button 12 (x:700, y:20, width:200, height:80)\nButton Level3 (x:700, y:20, width:200, height:80)", output.ToString().Trim());
	}

	[Fact]
	public void DownButtonFollowsTouchesUntilTheRunEnds()
	{
		GUITexture button = Add<GUITexture>("Down", 0.9f, 0.1f);
		button.pixelInset = new Rect(-50f, -50f, 100f, 100f);
		DownGui down = Add<DownGui>("Down");
		down.DownButton = button;
		down.Start();
		// On 1600 × 960 the Down inset spans x 1390 to 1490 and y 46 to 146, so (1400, 60) hits it
		// and (10, 10) misses.
		Input.touches = new[] { new Touch { position = new Vector2(1400f, 60f) } };
		down.Update();
		Assert.True(DownGui.DownOk);
		Input.touches = new[] { new Touch { position = new Vector2(10f, 10f), phase = TouchPhase.Ended } };
		down.Update();
		Assert.False(DownGui.DownOk);
		Input.touches[0].position = new Vector2(1400f, 60f);
		Input.touches[0].phase = TouchPhase.Began;
		// A touch on the button must not set DownOk once any of these flags has ended the run.
		foreach (Action stop in new Action[] { () => Tilt.DeadOk = true, () => Tilt.DeadGround = true, () => Tilt.GoalOk = true, () => Tilt.TimeUp = true })
		{
			Tilt.DeadOk = Tilt.DeadGround = Tilt.GoalOk = Tilt.TimeUp = false;
			stop();
			down.Update();
			Assert.False(DownGui.DownOk);
		}
	}

	[Fact]
	public void FollowCameraTrailsItsTargetAndChangesWithPlay()
	{
		Transform target = Make("Target").transform;
		target.rotation = Quaternion.Euler(0f, 90f, 0f);
		Follow follow = Add<Follow>("Camera", 0f, 0f);
		follow.transform.position = new Vector3(0f, 0f, -10f);
		follow.target = target;
		GameStart2.StartCanGo = true;
		follow.FixedUpdate();
		Vector3 p = follow.transform.position;
		Assert.Equal((6f, "5.40", "(-0.94, 0.24, -9.96)"), (follow.height, follow.transform.eulerAngles.y.ToString("F2"), p.ToString()));
		// 10.0029 is the camera's distance to the target, so this checks that the camera faces the
		// target.
		Assert.Equal((target.position - p).ToString(), (follow.transform.rotation * Vector3.forward * 10.0029f).ToString());
		// Twenty fixed updates settle height and distance: jump camera gives 18 and 1, jump with
		// goal gives 4 and 10, and neither gives 10 and 10.
		foreach ((bool jump, bool goal, float height, float distance) in new[] { (true, false, 18f, 1f), (true, true, 4f, 10f), (false, false, 10f, 10f) })
		{
			Tilt.JCam = jump;
			Tilt.GoalOk = goal;
			for (int i = 0; i < 20; i++)
			{
				follow.FixedUpdate();
			}
			Assert.Equal((height, distance), (follow.height, follow.distance));
		}
	}

	[Fact]
	public void CameraShakesOncePerCrash()
	{
		CamDead shake = Add<CamDead>("Camera", 1f, 2f);
		shake.Start();
		shake.Update();
		Tilt.DeadGround = true;
		shake.Update();
		Vector3 offset = shake.transform.position - new Vector3(1f, 2f, 0f);
		// At the crash the camera moves at most 0.2 from its start, a squared offset of up to
		// 0.04.
		Assert.InRange(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z, 0f, 0.04f);
		for (int i = 0; i < 100; i++)
		{
			shake.Update();
		}
		// Once the shake has run out, a camera that is moved stays where it is, so the shake fires
		// once per crash.
		shake.transform.position = new Vector3(5f, 5f, 5f);
		shake.Update();
		Assert.Equal(new Vector3(5f, 5f, 5f), shake.transform.position);
	}

	[Fact]
	public void UnicycleBreaksUpAndOnePartIsPushedUp()
	{
		Transform unicycle = Make("Unicycle222").transform;
		DeadBow seat = Add<DeadBow>("Seat");
		DeadBowR wheel = Add<DeadBowR>("Wheel");
		DeadBowR pedal = Add<DeadBowR>("Pedal");
		foreach (MonoBehaviour part in new MonoBehaviour[] { seat, wheel, pedal })
		{
			Add<Collider>(part.name).isTrigger = true;
		}
		seat.transform.parent = unicycle;
		wheel.Start();
		Tilt.DeadOk = true;
		seat.Update();
		wheel.Update();
		// At DeadOk the seat leaves the unicycle and gets a Rigidbody, while the wheel only stops
		// being a trigger; DeadGround then frees the wheel too.
		Assert.Equal((false, null, true), (seat.collider.isTrigger, seat.transform.parent, seat.rigidbody != null));
		Assert.Equal((false, unicycle, null), (wheel.collider.isTrigger, wheel.transform.parent, wheel.rigidbody));
		Tilt.DeadGround = true;
		wheel.Update();
		pedal.Update();
		Assert.Equal((null, true, true), (wheel.transform.parent, wheel.rigidbody != null, pedal.rigidbody != null));
		// Of the two DeadBowR parts, only the wheel, whose Start ran, writes an AddForce.
		Assert.Equal("AddForce Wheel (0.00, 700.00, 0.00)", output.ToString().Trim());
	}

	[Fact]
	public void FruitBurstsOnBowOkOrTheRidersTouchOnly()
	{
		GameObject splash = new GameObject("Splash");
		UnityEngine.Object.Destroy(splash);
		FruitBow[] fruits = { Add<FruitBow>("Fruit1", 1f), Add<FruitBow>("Fruit2", 2f) };
		foreach (FruitBow fruit in fruits)
		{
			Add<AudioSource>(fruit.name);
			fruit.BowSound = new AudioClip { name = "Bow" };
			fruit.projectile2 = splash;
		}
		T.BowOk = true;
		fruits[0].Update();
		fruits[1].Update();
		// One BowOk bursts only the first fruit to update, which clears the flag, so Fruit2
		// survives.
		Assert.Equal((false, null), (T.BowOk, GameObject.Find("Fruit1")));
		Assert.Equal(new Vector3(1f, 0f, 0f), GameObject.Find("Splash(Clone)").transform.position);
		// The sound comes from PlayClipAtPoint's one-shot object, and the splash clone's timed
		// Destroy is only logged.
		Assert.Equal("PlayOneShot Bow on One shot audio\nDestroy Splash(Clone) after 3 s", output.ToString().Trim());
		Collider rider = Add<Collider>("Rider");
		fruits[1].OnTriggerEnter(rider);
		// An untagged collider does nothing; only a collider tagged Man sets WaterDead and removes
		// the fruit.
		Assert.Equal((false, fruits[1].gameObject), (Tilt.WaterDead, GameObject.Find("Fruit2")));
		rider.gameObject.tag = "Man";
		fruits[1].OnTriggerEnter(rider);
		Assert.Equal((true, null), (Tilt.WaterDead, GameObject.Find("Fruit2")));
	}
}
