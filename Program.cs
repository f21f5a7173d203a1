// Plays the host's part: makes the objects, plays frames, prints what they show.
using System;
using UnityEngine;

Server.url = args[0];
var ufo = new GameObject().AddComponent<Ufo>();
ufo.graphic = new Transform();
var timer = new GameObject();
var label = timer.AddComponent<UILabel>();
timer.AddComponent<RankingTimer>();
for (int frame = 1; frame <= 20; frame++) {
	MonoBehaviour.Frame(0.25f);
	if (frame % 4 == 0)
		Console.WriteLine($"{label.text} {Math.Round(2 * Math.Acos(ufo.graphic.localRotation.W) * 180 / Math.PI)}");
}
