// Stand-in of the Unity engine (headless): plain physics of boxes.
using System.Collections.Generic;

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
				float dx = System.Math.Max(System.Math.Abs(position.x - p.x) - System.Math.Abs(half.x), 0);
				float dy = System.Math.Max(System.Math.Abs(position.y - p.y) - System.Math.Abs(half.y), 0);
				float dz = System.Math.Max(System.Math.Abs(position.z - p.z) - System.Math.Abs(half.z), 0);
				if (dx * dx + dy * dy + dz * dz <= radius * radius) { found.Add(c); }
			}
			return found.ToArray();
		}

		internal static void LJ_Step(List<GameObject> objects) { }
	}
}
