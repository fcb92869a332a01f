// Stand-in for the Unity engine (UnityEngine): a plain scene of GameObjects and components with the
// members that src/ calls. No renderer, physics or device: a host sets the time, screen and touches and
// calls the scripts, and calls with nothing else to show write a console line.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies only the object's own components, each by a shallow memberwise clone, and no
		/// child objects; Unity copies the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform = (Transform)copy.GetComponent(typeof(Transform));
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		/// <summary>
		/// Removes the object from the scene at once and leaves it usable, while Unity destroys it
		/// at the end of the frame. Here a component argument fails the GameObject cast, while
		/// Unity removes just that component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.scene.Remove((GameObject)obj);
		}

		public static void Destroy(Object obj, float t)
		{
			// Only writes a line; Unity destroys the object after t seconds.
			Console.WriteLine("Destroy " + obj.name + " after " + t + " s");
		}
	}

	public class GameObject : Object
	{
		// The objects in the scene, which Find searches and the host runs.
		public static List<GameObject> scene = new List<GameObject>();

		public List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			scene.Add(this);
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.name == name);
		}

		// The engine's message: calls the named method, with no arguments, on each component that has it.
		public void SendMessage(string methodName)
		{
			// Reaches only public methods and skips a missing receiver silently. Unity also calls
			// private methods and by default reports an error when nothing receives the message.
			foreach (Component component in components.ToArray())
			{
				component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public new string name
		{
			get { return gameObject.name; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return (Rigidbody)gameObject.GetComponent(typeof(Rigidbody)); }
		}

		public Collider collider
		{
			get { return (Collider)gameObject.GetComponent(typeof(Collider)); }
		}

		public AudioSource audio
		{
			get { return (AudioSource)gameObject.GetComponent(typeof(AudioSource)); }
		}

		public GUITexture guiTexture
		{
			get { return (GUITexture)gameObject.GetComponent(typeof(GUITexture)); }
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public class Transform : Component
	{
		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		private Transform parentTransform;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		// Setting the parent keeps the world pose.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		// Degrees, 0 to 360, for rotations made about z, then x, then y.
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = rotation;
				float x = MathF.Asin(Math.Clamp(2f * (q.w * q.x - q.y * q.z), -1f, 1f));
				float y = MathF.Atan2(2f * (q.x * q.z + q.w * q.y), 1f - 2f * (q.x * q.x + q.y * q.y));
				float z = MathF.Atan2(2f * (q.x * q.y + q.w * q.z), 1f - 2f * (q.x * q.x + q.z * q.z));
				return new Vector3(Mathf.Repeat(x * Mathf.Rad2Deg, 360f), Mathf.Repeat(y * Mathf.Rad2Deg, 360f), Mathf.Repeat(z * Mathf.Rad2Deg, 360f));
			}
		}

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			Vector3 translation = new Vector3(x, y, z);
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}

		// Turns +z toward the target, with no roll.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0f);
		}
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public static Vector2 zero = new Vector2(0f, 0f);

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public static Vector3 forward = new Vector3(0f, 0f, 1f);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static Quaternion identity = new Quaternion(0f, 0f, 0f, 1f);

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Degrees, turning about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return From(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return From(N.Quaternion.Inverse(q.ToNumerics()));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return From(a.ToNumerics() * b.ToNumerics());
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.ToNumerics());
			return new Vector3(r.X, r.Y, r.Z);
		}

		private N.Quaternion ToNumerics()
		{
			return new N.Quaternion(x, y, z, w);
		}

		private static Quaternion From(N.Quaternion q)
		{
			return new Quaternion(q.X, q.Y, q.Z, q.W);
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		public const float Rad2Deg = 180f / MathF.PI;

		public static float Repeat(float t, float length)
		{
			return t - MathF.Floor(t / length) * length;
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		// The short way round.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360f);
			return Lerp(a, a + (delta > 180f ? delta - 360f : delta), t);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static float Range(float min, float max)
		{
			// Leaves out max, while Unity's float Range includes it.
			return min + random.NextSingle() * (max - min);
		}

		// The upper bound is left out.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
				{
					v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				}
				while (v.x * v.x + v.y * v.y + v.z * v.z > 1f);
				return v;
			}
		}
	}

	public static class Time
	{
		// Set by the host for each frame.
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width;

		public static int height;
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;
	}

	public static class Input
	{
		// Set by the host: the fingers on the screen this frame.
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public class Rigidbody : Component
	{
		public void AddForce(float x, float y, float z)
		{
			// Only writes a line; Unity applies the force to the body.
			Console.WriteLine("AddForce " + name + " " + new Vector3(x, y, z));
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("PlayOneShot " + clip?.name + " on " + name);
		}

		// Plays the clip from a new object at the point, which outlives the caller.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			// The player object stays in the scene; Unity removes it when the clip ends.
			GameObject player = new GameObject("One shot audio");
			player.transform.position = position;
			((AudioSource)player.AddComponent(typeof(AudioSource))).PlayOneShot(clip);
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;

		// The pixelInset rect placed at the object's viewport position.
		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x;
			float bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public static class GUIUtility
	{
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			GUI.scale = scale;
			GUI.pivot = pivotPoint;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		internal static Vector2 scale = new Vector2(1f, 1f);

		internal static Vector2 pivot;

		// No clicks reach the stand-in; it writes the label and where it lands on the screen.
		public static bool Button(Rect position, string text)
		{
			Rect r = new Rect(pivot.x + (position.x - pivot.x) * scale.x, pivot.y + (position.y - pivot.y) * scale.y, position.width * scale.x, position.height * scale.y);
			Console.WriteLine("Button " + text + " " + r);
			return false;
		}
	}

	public static class iPhoneUtils
	{
		public static void Vibrate()
		{
			Console.WriteLine("Vibrate");
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
