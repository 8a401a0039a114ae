// Stand-in for Unity's rendering, camera, animation and sound components. Nothing is drawn: the
// components keep the state the scripts read and set, the camera does the orthographic maths, and a
// sound prints its clip's name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Material : Object
	{
		public Color color = Color.white;
		public void SetColor(string propertyName, Color value) { color = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		// Inside the main camera's view, counting half the object's scale around its position.
		public bool isVisible
		{
			get
			{
				Camera cam = Camera.main;
				if (cam == null || !enabled || !gameObject.activeInHierarchy) return false;
				Vector3 p = transform.position - cam.transform.position, half = transform.lossyScale * 0.5f;
				float halfHeight = cam.orthographicSize, halfWidth = halfHeight * cam.aspect;
				return Mathf.Abs(p.x) - Mathf.Abs(half.x) < halfWidth && Mathf.Abs(p.y) - Mathf.Abs(half.y) < halfHeight;
			}
		}

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public sealed class TrailRenderer : Renderer { }

	public sealed class Animator : Behaviour
	{
		// What each trigger does, standing in for the animation clips; the host fills it.
		public readonly Dictionary<string, Action<Animator>> clips = new Dictionary<string, Action<Animator>>();

		public void SetTrigger(string name)
		{
			Action<Animator> clip;
			if (clips.TryGetValue(name, out clip)) clip(this);
		}
	}

	public sealed class ParticleSystem : Component
	{
		public float startLifetime = 5f;
	}

	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Player.Print("sound " + clip.name); }
	}

	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled) return cam;
				}
				return null;
			}
		}

		float PixelWidth { get { return rect.width * Screen.width; } }
		float PixelHeight { get { return rect.height * Screen.height; } }
		public float aspect { get { return PixelWidth / PixelHeight; } }

		// Orthographic, looking along z, within the viewport rect.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = position - transform.position;
			float halfHeight = orthographicSize, halfWidth = halfHeight * aspect;
			return new Vector3(
				rect.x * Screen.width + (p.x + halfWidth) / (2 * halfWidth) * PixelWidth,
				rect.y * Screen.height + (p.y + halfHeight) / (2 * halfHeight) * PixelHeight,
				p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = orthographicSize, halfWidth = halfHeight * aspect;
			Vector3 c = transform.position;
			return new Vector3(
				c.x + (position.x - rect.x * Screen.width) / PixelWidth * 2 * halfWidth - halfWidth,
				c.y + (position.y - rect.y * Screen.height) / PixelHeight * 2 * halfHeight - halfHeight,
				c.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), Vector3.forward);
		}
	}
}
