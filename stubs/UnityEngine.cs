// Stand-in for the Unity engine, not rebuilt: only what src/ calls and a host needs to run it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z) {
	public static Vector3 zero;
	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
		var d = new Vector3(target.x - current.x, target.y - current.y, target.z - current.z);
		var k = maxDistanceDelta / MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		return k >= 1 ? target : new(current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
	}
}

public struct Quaternion { public static Quaternion identity; }

public static class Random {
	/// <summary>
	/// This never returns max, since NextSingle stays below 1, unlike Unity, whose float Range can
	/// return max.
	/// </summary>
	public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Time { public static float time, deltaTime = 0.02f; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

public class GameObject {
	public string name, tag;
	public Vector3 position;
	public float destroyAt = float.PositiveInfinity;
	public GameObject() => Scene.objects.Add(this);
	public GameObject transform => this;
	public GameObject gameObject => this;
	public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Time.time + t;
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { name = original.name + "(Clone)", position = position };
	public void SendMessage(string methodName, object value = null) {
		// A missing method is skipped silently here, whereas Unity by default logs an error for a
		// message with no receiver.
		var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		method?.Invoke(this, method.GetParameters().Length > 0 ? new[] { value } : null);
	}
}

public class Collider : GameObject { }

public class MonoBehaviour : GameObject {
	public void InvokeRepeating(string methodName, float time, float repeatRate) =>
		Scene.calls.Add((Time.time + time, () => { SendMessage(methodName); InvokeRepeating(methodName, repeatRate, repeatRate); }));
}

public static class Scene {
	public static List<GameObject> objects = new();
	public static List<(float at, Action call)> calls = new();
	public static void Run(float seconds) {
		for (var end = Time.time + seconds; Time.time < end; Time.time += Time.deltaTime) {
			foreach (var due in calls.FindAll(c => c.at <= Time.time)) {
				calls.Remove(due);
				due.call();
			}
			foreach (var obj in objects.ToArray())
				if (obj.destroyAt > Time.time) { obj.SendMessage("Update"); obj.SendMessage("FixedUpdate"); }
		}
	}
}
