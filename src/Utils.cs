/*
 * Runs coroutines on one lazily created component so that static code can start them, repeats
 * actions at an interval until stopped by number, and formats seconds as hh:mm:ss.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Общие утилиты
/// </summary>
public class Utils : MonoBehaviour {
	private static Utils instance;
	private static HashSet<int> running = new();
	private static int nextNumber;

	public static void StartStaticCoroutine (IEnumerator routine) {
		if (instance == null) {
			instance = new GameObject().AddComponent<Utils>();
		}
		instance.StartCoroutine(routine);
	}

	public static void CallIntervalCoroutine (Action<int> action, float interval) {
		// The counter is shared by all calls, so each repeating action gets its own number, and
		// the action receives that number so it can stop itself.
		int num = nextNumber++;
		running.Add(num);
		StartStaticCoroutine(intervalCoroutine());

		IEnumerator intervalCoroutine () {
			// The first call happens at once. A stop is only noticed after the current wait ends.
			while (running.Contains(num)) {
				action(num);
				yield return new WaitForSeconds(interval);
			}
		}
	}

	public static void stopIntervalCoroutine (int num) {
		running.Remove(num);
	}

	public static string formatTimeSeconds (int seconds) {
		// For example, 3725 gives 01:02:05. Hours are not wrapped, so 360000 gives 100:00:00.
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}
}
