using UnityEngine;

/// <summary>
/// Таймер для отображения обратного отсчета
/// </summary>

[RequireComponent(typeof(UILabel))]
public class RankingTimer : MonoBehaviour {
											/// <summary>Ссылка на UILabel таймера</summary>
		private UILabel label;												
											/// <summary>Полное время таймера в секундах</summary>
		private float time;													
											/// <summary>Количество секунд передаваемых сервером</summary>									
		private static int delta = -1;										
											/// <summary>Счетчик для анимации точек во время ожидания ответа сервера</summary>		
		private int counter;												
											/// <summary>Номер интервальной корутины таймера</summary>
		private int coroutineIntervalNumber = -1;							

	/// <summary>
	/// Подготовка таймера
	/// </summary>
	void Awake () {
		label = this.GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Запуск таймера и запрос к серверу номера секунд для обратного отсчета
	/// </summary>
	void OnEnable () {
		// delta is static, so a value kept from an earlier enable skips the request.
		if (delta < 0) {
			Server.GetRankingDeltaTime (
				(int deltaTime) => {
					delta = deltaTime;
				},
				(WWW www, ResponsePackage response) => {
					delta = -1;
				}
				);
		}
		
		Utils.CallIntervalCoroutine(refreshTime, 1);
	}
	
	/// <summary>
	/// Остановка обновления таймера
	/// </summary>
	void OnDisable () {
		Utils.stopIntervalCoroutine(coroutineIntervalNumber);
	}
	
	/// <summary>
	/// Обновление таймера и отображение его в UILabel
	/// </summary>
	private void refreshTime (int num) {
		coroutineIntervalNumber = num;
		
		if (delta < 0) {
			//Отображение точек показывающих ожидание ответа сервера
			label.text = string.Empty;
			// counter % 5 is 0 to 4, so one to five dots. For example, counter 7 gives three.
			for (int i = 0; i <= counter % 5; i++) {
				label.text += ".";
			}
			counter++;
		} else {
			//Отображение нормального обратного отсчета
			label.text = Utils.formatTimeSeconds(delta);
		}
		
		// Runs in both branches, so a negative value keeps falling until the server answer
		// replaces it. Once the countdown passes zero, the next enable asks the server again.
		delta--;
	}
}
