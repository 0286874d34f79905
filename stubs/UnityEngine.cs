// A plain stand-in for the Unity engine: what the project's files call, and Engine, the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class SerializeField : Attribute { }

	public struct Vector3(float x, float y, float z) {
		public float x = x, y = y, z = z;
		public static Vector3 zero => new(0, 0, 0);
		public static Vector3 one => new(1, 1, 1);
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(MathF.Pow(a.x - b.x, 2) + MathF.Pow(a.y - b.y, 2) + MathF.Pow(a.z - b.z, 2));
		public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) => new(a.x * (1 - t) + b.x * t, a.y * (1 - t) + b.y * t, a.z * (1 - t) + b.z * t);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public class Sprite { public string name; }

	public class Transform { public Vector3 position, localScale = Vector3.one; }

	public class GameObject {
		public readonly Transform transform = new();
		readonly List<Component> components = new();
		public bool activeSelf = true;
		/// <summary>
		/// This stub only sets the flag, whereas Unity's SetActive also calls OnEnable or
		/// OnDisable.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// This stub calls no Awake or OnEnable, whereas Unity's AddComponent calls both at once on
		/// an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// This stub silently skips a method that no component has, whereas Unity's SendMessage
		/// logs an error by default when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var component in components) {
				var method = component.GetType().GetMethod(methodName, Engine.AnyMember);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : [value]);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
	}

	public class WaitForSeconds(float seconds) { public readonly float seconds = seconds; }

	public class Collider2D : Component { }

	public static class Time { public static float time, deltaTime = 1 / 60f; }

	public static class Engine {
		internal const BindingFlags AnyMember = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly List<(IEnumerator routine, float resumeAt)> waiting = new();

		public static void Play(float seconds) {
			for (float end = Time.time + seconds - Time.deltaTime / 2; Time.time < end; ) {
				Time.time += Time.deltaTime;
				foreach (var entry in waiting.ToArray()) {
					if (Time.time >= entry.resumeAt - 1e-4f) {
						waiting.Remove(entry);
						Resume(entry.routine);
					}
				}
			}
		}

		internal static void Resume(IEnumerator routine) {
			if (routine.MoveNext()) {
				waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			}
		}

		// Sets a serialized field, as loading a scene does.
		public static void Set(object target, string field, object value) => target.GetType().GetField(field, AnyMember).SetValue(target, value);
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour { public Sprite sprite; }
}
