// Stand-in for the engine's ray casts: no physics world runs here. A 3D ray is tested against the box of
// each enabled Collider on an active object: the unit cube of its transform (a cube's default collider);
// the nearest hit wins. 2D rays hit nothing.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (Object o in EngineLoop.FindObjects(typeof(Collider)))
			{
				Collider c = (Collider)o;
				if (!c.enabled) continue;
				// Slab test in the collider's own space, where its box is -0.5..0.5 on each axis.
				Vector3 p = c.transform.InverseTransformPoint(ray.origin), d = c.transform.InverseTransformPoint(ray.origin + ray.direction) - p;
				float near = 0f, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Mathf.Abs(d[i]) < 1e-6f) { if (Mathf.Abs(p[i]) > 0.5f) near = far + 1f; continue; }
					float t1 = (-0.5f - p[i]) / d[i], t2 = (0.5f - p[i]) / d[i];
					near = Mathf.Max(near, Mathf.Min(t1, t2));
					far = Mathf.Min(far, Mathf.Max(t1, t2));
				}
				if (near > far) continue;
				best = near;
				hitInfo.collider = c;
				hitInfo.point = ray.origin + ray.direction * near;
			}
			return hitInfo.collider != null;
		}
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) { return new RaycastHit2D(); }
	}
}
