// Working replacement of the GoKit tween library: only what the scripts call. Go.to starts a tween
// that each frame moves a transform along a path of straight segments, eased; waitForCompletion
// ends when it has finished. Tweens run on a persistent object of their own.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum GoEaseType { Linear, QuartOut, QuintOut, QuintIn }

public enum GoLookAtType { None }

public class GoSpline
{
	readonly List<Vector3> nodes;

	public GoSpline(List<Vector3> nodes) : this(nodes, false) { }
	/// <summary>
	/// useStraightLines is ignored and the path is always straight segments between the nodes.
	/// GoKit instead fits a curve through the nodes unless that flag is set.
	/// </summary>
	public GoSpline(List<Vector3> nodes, bool useStraightLines) { this.nodes = new List<Vector3>(nodes); }

	// The point a fraction t of the way along the path, by length.
	internal Vector3 PointAt(float t)
	{
		if (t >= 1f) return nodes[nodes.Count - 1];
		float length = 0f;
		for (int i = 1; i < nodes.Count; i++) length += Vector3.Distance(nodes[i - 1], nodes[i]);
		float left = t * length;
		for (int i = 1; i < nodes.Count; i++)
		{
			float segment = Vector3.Distance(nodes[i - 1], nodes[i]);
			if (left <= segment && segment > 0f) return Vector3.Lerp(nodes[i - 1], nodes[i], left / segment);
			left -= segment;
		}
		return nodes[nodes.Count - 1];
	}
}

public class GoTweenConfig
{
	internal GoSpline path;
	internal bool relative;
	internal GoEaseType ease;

	public GoTweenConfig positionPath(GoSpline path, bool isRelative = false, GoLookAtType lookAtType = GoLookAtType.None, Transform lookTarget = null)
	{
		this.path = path;
		relative = isRelative;
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		ease = easeType;
		return this;
	}
}

public class GoTween
{
	readonly Transform target;
	readonly float duration;
	readonly GoTweenConfig config;
	readonly Vector3 start;
	float elapsed;
	internal bool complete;

	internal GoTween(Transform target, float duration, GoTweenConfig config)
	{
		this.target = target;
		this.duration = duration;
		this.config = config;
		start = target.position;
	}

	public IEnumerator waitForCompletion()
	{
		while (!complete) yield return null;
	}

	internal void Tick(float deltaTime)
	{
		if (target == null) { complete = true; return; }
		elapsed += deltaTime;
		float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
		Vector3 point = config.path.PointAt(Ease(config.ease, t));
		target.position = config.relative ? start + point : point;
		complete = t >= 1f;
	}

	static float Ease(GoEaseType ease, float t)
	{
		switch (ease)
		{
			case GoEaseType.QuartOut: return 1f - (1f - t) * (1f - t) * (1f - t) * (1f - t);
			case GoEaseType.QuintOut: return 1f - (1f - t) * (1f - t) * (1f - t) * (1f - t) * (1f - t);
			case GoEaseType.QuintIn: return t * t * t * t * t;
			default: return t;
		}
	}
}

public static class Go
{
	static GoRunner runner;

	public static GoTween to(Transform target, float duration, GoTweenConfig config)
	{
		if (runner == null)
		{
			GameObject go = new GameObject("GoKit");
			Object.DontDestroyOnLoad(go);
			runner = go.AddComponent<GoRunner>();
		}
		GoTween tween = new GoTween(target, duration, config);
		runner.tweens.Add(tween);
		return tween;
	}
}

public class GoRunner : MonoBehaviour
{
	internal readonly List<GoTween> tweens = new List<GoTween>();

	void Update()
	{
		foreach (GoTween tween in tweens.ToArray()) tween.Tick(Time.deltaTime);
		tweens.RemoveAll(tween => tween.complete);
	}
}
