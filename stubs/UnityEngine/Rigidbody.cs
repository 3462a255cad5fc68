// Stand-in for the engine's rigidbodies: they hold their values; no physics steps them.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>
		/// Adds force times fixedDeltaTime to velocity at once, ignoring mass, unlike Unity's
		/// mass-scaled physics step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	[Flags]
	public enum RigidbodyConstraints2D { None = 0, FreezePosition = 3 }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public bool isKinematic;
		public Vector2 centerOfMass;
		public RigidbodyConstraints2D constraints;

		public Vector2 position
		{
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}

		public void AddForce(Vector2 force) { velocity += force * Time.fixedDeltaTime; }
		public void AddTorque(float torque) { angularVelocity += torque * Time.fixedDeltaTime; }
	}
}
