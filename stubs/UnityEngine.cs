// Stand-in for the Unity engine, which can't be had here: only the members src/ calls, plus the few
// (marked host-side) that the example needs to do the engine's part. Time is simulated: Time.Pass runs
// each repeat and coroutine step that falls due, in time order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }

		/// <summary>
		/// This stub gives true for any object that is not null, while Unity also gives false for
		/// one that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object o) {
			return o is not null;
		}
	}

	public class Sprite : Object {
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal bool Call(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(this, null);
			return method != null;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		// Unity's angles of the rotation, each 0..360: about Z, then X, then Y.
		public Vector3 eulerAngles {
			get {
				Vector3 forward = rotation * new Vector3(0, 0, 1);
				Vector3 up = rotation * new Vector3(0, 1, 0);
				Vector3 right = rotation * new Vector3(1, 0, 0);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-forward.y, -1, 1))), Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, up.y)));
			}
		}

		static float Degrees(float radians) {
			return (radians * 180 / MathF.PI % 360 + 360) % 360;
		}
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();

		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		/// <summary>
		/// This stub matches the whole name against every object in the scene list, while Unity's
		/// Find skips inactive objects and reads a name with slashes as a path.
		/// </summary>
		public static GameObject Find(string name) {
			return scene.Find(o => o.name == name);
		}

		public void SendMessage(string methodName) {
			bool taken = false;
			foreach (Component component in components.ToArray())
				taken |= component.Call(methodName);
			if (!taken)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class MonoBehaviour : Component {
		internal static List<(float at, Action step)> pending = new List<(float, Action)>();

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			float at = Time.time + time;
			Action step = null;
			step = () => {
				at += repeatRate;
				pending.Add((at, step));
				Call(methodName);
			};
			pending.Add((at, step));
		}

		/// <summary>
		/// This stub returns nothing where Unity returns a Coroutine, and a yielded value that is
		/// not a WaitForSeconds (null included) resumes at the same time here, where Unity waits at
		/// least a frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				pending.Add((Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), () => StartCoroutine(routine)));
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float time { get; private set; }

		// Host-side: lets seconds pass, running what falls due in them.
		public static void Pass(float seconds) {
			float end = time + seconds;
			while (true) {
				int next = -1;
				for (int i = 0; i < MonoBehaviour.pending.Count; i++)
					if (MonoBehaviour.pending[i].at <= end && (next < 0 || MonoBehaviour.pending[i].at < MonoBehaviour.pending[next].at))
						next = i;
				if (next < 0)
					break;
				(float at, Action step) = MonoBehaviour.pending[next];
				MonoBehaviour.pending.RemoveAt(next);
				time = at;
				step();
			}
			time = end;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion {
		System.Numerics.Quaternion q;

		// Degrees: about Z, then X, then Y.
		public static Quaternion Euler(float x, float y, float z) {
			const float radians = MathF.PI / 180;
			return new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians) };
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point) {
			System.Numerics.Vector3 v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.q);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Input {
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) {
			return axes.GetValueOrDefault(axisName);
		}

		// Host-side: the value of an axis in this frame.
		public static void SetAxis(string axisName, float value) {
			axes[axisName] = value;
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// The loaded scene's objects, and their repeats and coroutines, go; the host then builds the level.
		public static void LoadLevel(string name) {
			// This stub clears at once, while Unity finishes a LoadLevel only in the next frame.
			GameObject.scene.Clear();
			MonoBehaviour.pending.Clear();
			loadedLevelName = name;
		}
	}

	public static class Screen {
		public static int sleepTimeout = -2; // SleepTimeout.SystemSetting, as Unity starts
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}
}
