// Stand-in for Unity's physics as the scripts use it: 2D and 3D bodies moved by velocity, forces
// and drag, 2D trigger messages for overlapping colliders, the plainest contact response between
// two colliders that are not triggers, and a raycast against 3D boxes.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f, drag;
		internal Vector2 force;
		public void AddForce(Vector2 f) { force = force + f; }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f, drag;
		internal Vector3 force;
		public void AddForce(Vector3 f) { force = force + f; }
	}

	// A trigger unless set otherwise, so that every collider the scenes make stays one.
	public class Collider2D : Behaviour
	{
		public bool isTrigger = true;
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public sealed class BoxCollider : Component
	{
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest active box under an orthographic ray that looks along z.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			float nearest = float.MaxValue;
			foreach (GameObject go in Player.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					Vector3 c = go.transform.position, half = Vector3.Scale(box.size, go.transform.lossyScale) * 0.5f;
					float distance = c.z - Mathf.Abs(half.z) - ray.origin.z;
					if (Mathf.Abs(ray.origin.x - c.x) <= Mathf.Abs(half.x) && Mathf.Abs(ray.origin.y - c.y) <= Mathf.Abs(half.y) && distance < nearest)
					{
						nearest = distance;
						hit.transform = go.transform;
					}
				}
			}
			return hit.transform != null;
		}
	}

	public static class Physics2D
	{
		const float RestSpeed = 0.05f;
		static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreCollision(Collider2D a, Collider2D b) { ignored.Add(Key(a, b)); }

		static (Collider2D, Collider2D) Key(Collider2D a, Collider2D b) { return a.id < b.id ? (a, b) : (b, a); }

		internal static void Reset() { ignored.Clear(); touching.Clear(); }

		// Velocity gains force / mass x step, drag damps it, and a body left slower than the rest
		// speed with no force on it stops dead, as a sleeping body does.
		static Vector3 Integrate(Vector3 velocity, Vector3 force, float mass, float drag)
		{
			velocity = (velocity + force / mass * Player.Step) * (1f / (1f + Player.Step * drag));
			return force == Vector3.zero && velocity.magnitude < RestSpeed ? Vector3.zero : velocity;
		}

		internal static void Simulate()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject go in Player.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Rigidbody2D rb in go.GetComponents<Rigidbody2D>())
				{
					rb.velocity = Integrate(rb.velocity, rb.force, rb.mass, rb.drag);
					rb.force = Vector2.zero;
					go.transform.position = go.transform.position + (Vector3)(rb.velocity * Player.Step);
				}
				foreach (Rigidbody rb in go.GetComponents<Rigidbody>())
				{
					rb.velocity = Integrate(rb.velocity, rb.force, rb.mass, rb.drag);
					rb.force = Vector3.zero;
					go.transform.position = go.transform.position + rb.velocity * Player.Step;
				}
				foreach (Collider2D c in go.GetComponents<Collider2D>()) if (c.enabled) colliders.Add(c);
			}

			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (a.go == b.go || (a.rigidbody2D == null && b.rigidbody2D == null) || ignored.Contains(Key(a, b)) || !Overlap(a, b)) continue;
					if (a.isTrigger || b.isTrigger) now.Add(Key(a, b));
					else Separate(a, b);
				}
			HashSet<(Collider2D, Collider2D)> before = touching;
			touching = now;
			foreach (var pair in now)
			{
				Collider2D a = pair.Item1, b = pair.Item2;
				if (before.Contains(pair) || !Live(a) || !Live(b)) continue;
				Tell(a, b, "OnTriggerEnter2D");
			}
			foreach (var pair in now)
				if (Live(pair.Item1) && Live(pair.Item2)) Tell(pair.Item1, pair.Item2, "OnTriggerStay2D");
		}

		static bool Live(Collider2D c) { return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy; }

		// Trigger messages go to every behaviour of both objects, enabled or not, as in Unity.
		static void Tell(Collider2D a, Collider2D b, string message)
		{
			foreach (Component c in a.go.components.ToArray()) if (c is MonoBehaviour m) Player.Send(m, message, b);
			foreach (Component c in b.go.components.ToArray()) if (c is MonoBehaviour m) Player.Send(m, message, a);
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector2 pa = a.transform.position, pb = b.transform.position;
			CircleCollider2D ca = a as CircleCollider2D, cb = b as CircleCollider2D;
			if (ca != null && cb != null) return Vector2.Distance(pa, pb) < Radius(ca) + Radius(cb);
			if (ca != null || cb != null)
			{
				CircleCollider2D circle = ca ?? cb;
				BoxCollider2D box = (BoxCollider2D)(ca != null ? b : a);
				Vector2 centre = circle.transform.position, boxCentre = box.transform.position, half = Half(box);
				Vector2 closest = new Vector2(Clamp(centre.x, boxCentre.x - half.x, boxCentre.x + half.x), Clamp(centre.y, boxCentre.y - half.y, boxCentre.y + half.y));
				return Vector2.Distance(centre, closest) < Radius(circle);
			}
			Vector2 ha = Half((BoxCollider2D)a), hb = Half((BoxCollider2D)b);
			return Mathf.Abs(pa.x - pb.x) < ha.x + hb.x && Mathf.Abs(pa.y - pb.y) < ha.y + hb.y;
		}

		// Moves the bodies apart along the line between the centres, shared when both have one, until
		// they no longer overlap; each loses the part of its velocity into the other. Only circles are
		// not triggers in the scenes.
		static void Separate(Collider2D a, Collider2D b)
		{
			Vector2 line = b.transform.position - a.transform.position;
			float distance = line.magnitude;
			Vector2 d = distance > 0 ? line * (1f / distance) : new Vector2(1, 0);
			float depth = Radius((CircleCollider2D)a) + Radius((CircleCollider2D)b) - distance;
			Rigidbody2D ra = a.rigidbody2D, rb = b.rigidbody2D;
			float share = ra != null && rb != null ? 0.5f : 1f;
			if (ra != null) Push(ra, d * -1f, depth * share);
			if (rb != null) Push(rb, d, depth * share);
		}

		static void Push(Rigidbody2D body, Vector2 away, float by)
		{
			body.transform.position = body.transform.position + (Vector3)(away * by);
			float into = body.velocity.x * away.x + body.velocity.y * away.y;
			if (into < 0) body.velocity = body.velocity - away * into;
		}

		static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }

		static float Radius(CircleCollider2D c)
		{
			Vector3 s = c.transform.lossyScale;
			return c.radius * System.Math.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
		}

		static Vector2 Half(BoxCollider2D b)
		{
			Vector3 s = b.transform.lossyScale;
			return new Vector2(b.size.x * Mathf.Abs(s.x), b.size.y * Mathf.Abs(s.y)) * 0.5f;
		}
	}
}
