// Working replacement of the AutoFade fade-and-load helper. LoadLevel is ignored while a fade runs;
// otherwise Fading turns true, after fadeOutTime the level loads, and after fadeInTime more Fading
// turns false. Nothing is drawn, so the colour is not used. Runs on a persistent object of its own.
using System;
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour
{
	static AutoFade instance;
	bool fading;

	public static bool Fading { get { return instance != null && instance.fading; } }

	public static void LoadLevel(string levelName, float fadeOutTime, float fadeInTime, Color color)
	{
		Begin(() => Application.LoadLevel(levelName), fadeOutTime, fadeInTime);
	}

	public static void LoadLevel(int levelIndex, float fadeOutTime, float fadeInTime, Color color)
	{
		Begin(() => Application.LoadLevel(levelIndex), fadeOutTime, fadeInTime);
	}

	static void Begin(Action load, float fadeOutTime, float fadeInTime)
	{
		if (Fading) return;
		if (instance == null)
		{
			GameObject go = new GameObject("AutoFade");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<AutoFade>();
		}
		instance.fading = true;
		instance.StartCoroutine(instance.Fade(load, fadeOutTime, fadeInTime));
	}

	IEnumerator Fade(Action load, float fadeOutTime, float fadeInTime)
	{
		yield return new WaitForSeconds(fadeOutTime);
		load();
		yield return new WaitForSeconds(fadeInTime);
		fading = false;
	}
}
