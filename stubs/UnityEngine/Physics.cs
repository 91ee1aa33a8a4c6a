// Stand-in of the Unity engine (headless): plain physics of boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>Pushes the body away from the explosion, less with distance (mass 1).</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			float falloff = explosionRadius > 0 ? Mathf.Clamp01(1 - away.magnitude / explosionRadius) : 1;
			velocity += (away.normalized + new Vector3(0, upwardsModifier * 0.1f, 0)) * explosionForce * falloff;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public new Rigidbody rigidbody { get { return Physics.Body(this); } }
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		internal Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public static class Physics
	{
		/// <summary>The enabled colliders whose box meets the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in Engine.Objects)
			{
				Collider c = go.collider;
				if (!go.activeInHierarchy || c == null || !c.enabled) { continue; }
				Vector3 p = go.transform.position, half = go.transform.localScale * 0.5f;
				float dx = Math.Max(Math.Abs(position.x - p.x) - Math.Abs(half.x), 0);
				float dy = Math.Max(Math.Abs(position.y - p.y) - Math.Abs(half.y), 0);
				float dz = Math.Max(Math.Abs(position.z - p.z) - Math.Abs(half.z), 0);
				if (dx * dx + dy * dy + dz * dz <= radius * radius) { found.Add(c); }
			}
			return found.ToArray();
		}

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void LJ_Reset() { touching = new HashSet<(Collider, Collider)>(); }

		/// <summary>The body a collider belongs to: its own object's, else its nearest parent's.</summary>
		internal static Rigidbody Body(Collider c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
			{
				Rigidbody r = t.gameObject.GetComponent<Rigidbody>();
				if (r != null) { return r; }
			}
			return null;
		}

		static Vector3 Half(Component c)
		{
			Vector3 s = c.transform.localScale;
			return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
		}

		/// <summary>How far two boxes overlap on x and y, or null when they do not meet.</summary>
		static Vector3? Overlap(Collider a, Collider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position, ha = Half(a), hb = Half(b);
			float ox = ha.x + hb.x - Math.Abs(pa.x - pb.x);
			float oy = ha.y + hb.y - Math.Abs(pa.y - pb.y);
			float oz = ha.z + hb.z - Math.Abs(pa.z - pb.z);
			if (ox <= 1e-4f || oy <= 1e-4f || oz <= 1e-4f) { return null; }
			return new Vector3(ox, oy, oz);
		}

		/// <summary>
		/// Moves every non-kinematic body by velocity x deltaTime, in smaller steps when it would move
		/// farther than half its own box, and tells both sides of each pair of boxes that begin to meet.
		/// </summary>
		internal static void LJ_Step(List<GameObject> objects)
		{
			float dt = Time.deltaTime;
			if (dt <= 0) { return; }
			List<Rigidbody> bodies = objects.Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null && !r.isKinematic).ToList();
			int steps = 1;
			foreach (Rigidbody r in bodies)
			{
				Vector3 h = Half(r);
				float need = Math.Max(Math.Abs(r.velocity.x * dt) / Math.Max(h.x, 1e-3f), Math.Abs(r.velocity.y * dt) / Math.Max(h.y, 1e-3f));
				steps = Math.Max(steps, Math.Min(100, (int)Math.Ceiling(need)));
			}
			HashSet<(Collider, Collider)> before = new HashSet<(Collider, Collider)>(touching);
			for (int i = 0; i < steps; i++)
			{
				foreach (Rigidbody r in bodies)
				{
					if (!r.destroyed && !r.isKinematic) { r.transform.position += r.velocity * (dt / steps); }
				}
				LJ_Contacts(objects);
			}
			foreach ((Collider a, Collider b) in touching.Where(before.Contains).ToArray())
			{
				if (a.isTrigger || b.isTrigger)
				{
					Tell(a, "OnTriggerStay", b);
					Tell(b, "OnTriggerStay", a);
				}
			}
		}

		static void LJ_Contacts(List<GameObject> objects)
		{
			List<(Collider c, Rigidbody body)> colliders = objects
				.Where(g => !g.destroyed && g.activeInHierarchy)
				.SelectMany(g => Engine.Components(g).OfType<Collider>())
				.Where(c => c.enabled && !c.destroyed)
				.Select(c => (c, Body(c))).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					(Collider a, Rigidbody ra) = colliders[i];
					(Collider b, Rigidbody rb) = colliders[j];
					if (ra == null && rb == null || ra == rb || a.destroyed || b.destroyed || !a.enabled || !b.enabled) { continue; }
					Vector3? overlap = Overlap(a, b);
					if (overlap == null) { continue; }
					now.Add((a, b));
					if (touching.Contains((a, b))) { continue; }
					if (a.isTrigger || b.isTrigger)
					{
						Tell(a, "OnTriggerEnter", b);
						Tell(b, "OnTriggerEnter", a);
						continue;
					}
					Reflect(ra, a, b, overlap.Value);
					Reflect(rb, b, a, overlap.Value);
					Tell(a, "OnCollisionEnter", new Collision(b.gameObject));
					Tell(b, "OnCollisionEnter", new Collision(a.gameObject));
				}
			}
			touching = now;
		}

		/// <summary>A message to the collider's object, while the collider is there.</summary>
		static void Tell(Collider c, string method, object arg)
		{
			if (!c.destroyed) { Engine.LJ_Message(c.gameObject, method, arg); }
		}

		/// <summary>A bouncy body: its velocity reflected on the axis of least overlap, when it moves into the other box.</summary>
		static void Reflect(Rigidbody body, Collider own, Collider other, Vector3 overlap)
		{
			if (body == null || body.isKinematic) { return; }
			Vector3 towards = other.transform.position - own.transform.position;
			Vector3 v = body.velocity;
			if (overlap.x < overlap.y)
			{
				if (v.x * towards.x > 0) { v.x = -v.x; }
			}
			else if (v.y * towards.y > 0) { v.y = -v.y; }
			body.velocity = v;
		}
	}
}
