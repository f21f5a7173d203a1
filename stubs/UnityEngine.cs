// Stand-in for the Unity engine and NGUI's UILabel; the host calls MonoBehaviour.Frame.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class UnityNames {
		extension(Vector3) {
			public static Vector3 up => Vector3.UnitY;
		}
		extension(Quaternion) {
			public static Quaternion Euler(Vector3 degrees) {
				var radians = degrees * MathF.PI / 180;
				return Quaternion.CreateFromYawPitchRoll(radians.Y, radians.X, radians.Z);
			}
		}
	}

	public static class Time { public static float time, deltaTime; }

	public class Transform { public Quaternion localRotation = Quaternion.Identity; }

	public class RequireComponentAttribute(Type type) : Attribute { public Type type = type; }

	public class WaitForSeconds(float seconds) { public float seconds = seconds; }

	public class WWW {
		public string text, error;
		public WWW(string url) {
			try {
#pragma warning disable SYSLIB0014
				// The download finishes here, inside the constructor, unlike Unity, where WWW
				// loads asynchronously and the yield waits for it.
				text = new System.Net.WebClient().DownloadString(url);
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}

	public class GameObject {
		public T AddComponent<T>() where T : MonoBehaviour, new() {
			var component = new T { gameObject = this };
			MonoBehaviour.behaviours.Add(component);
			component.SendMessage("Awake");
			component.SendMessage("OnEnable");
			return component;
		}
	}

	public class MonoBehaviour {
		public static List<MonoBehaviour> behaviours = new();
		// each coroutine and the time at which it goes on
		static Dictionary<IEnumerator, float> coroutines = new();
		public GameObject gameObject;

		/// <summary>
		/// With no matching component this throws, unlike Unity, which returns null.
		/// </summary>
		public T GetComponent<T>() => behaviours.Where(b => b.gameObject == gameObject).OfType<T>().First();

		/// <summary>
		/// Only this component is called, and a missing method is ignored, unlike Unity, which
		/// sends to every component and by default reports a missing receiver.
		/// </summary>
		public void SendMessage(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

		public void StartCoroutine(IEnumerator routine) => Resume(routine);

		static void Resume(IEnumerator routine) {
			coroutines.Remove(routine);
			if (routine.MoveNext())
				coroutines[routine] = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		public static void Frame(float deltaTime) {
			Time.time += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (var behaviour in behaviours.ToArray())
				behaviour.SendMessage("Update");
			foreach (var (routine, time) in coroutines.ToArray())
				if (Time.time >= time)
					Resume(routine);
		}
	}
}

public class UILabel : UnityEngine.MonoBehaviour { public string text; }
