/*
 * Fetches the ranking time delta as plain text from the address in url and hands the parsed
 * integer to onSuccess, or calls onError.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Клиент игрового сервера
/// </summary>
public class Server {
	public static string url;

	public static void GetRankingDeltaTime (Action<int> onSuccess, Action<WWW, ResponsePackage> onError) {
		Utils.StartStaticCoroutine(request());

		IEnumerator request () {
			WWW www = new WWW(url + "rankingDeltaTime");
			yield return www;
			// Non-numeric text is treated like a network error, and the second argument to onError
			// is always null here.
			if (www.error == null && int.TryParse(www.text, out int deltaTime)) {
				onSuccess(deltaTime);
			} else {
				onError(www, null);
			}
		}
	}
}

/// <summary>
/// Разобранный ответ сервера
/// </summary>
public class ResponsePackage {
}
