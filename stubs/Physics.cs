// Stand-in for the game engine's physics (UnityEngine), plain: a Collider is a box of `size` around its
// object's position, not turned; a Rigidbody moves by its velocity, which forces change. Engine sends
// the trigger and collision messages and answers Raycast.
namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;
	}

	public enum ForceMode
	{
		Force
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;

		public void AddForce (Vector3 force)
		{
			AddForce (force, ForceMode.Force);
		}

		public void AddForce (Vector3 force, ForceMode mode)
		{
			velocity += force * 0.02f / mass;
		}

		public void AddRelativeTorque (Vector3 torque)
		{
			angularVelocity += transform.rotation * torque * 0.02f / mass;
		}
	}

	/// <summary>What a collider was touched by.</summary>
	public class Collision
	{
		readonly Collider other;

		internal Collision (Collider other)
		{
			this.other = other;
		}

		public GameObject gameObject { get { return other.gameObject; } }
		public Transform transform { get { return other.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Engine.Cast (origin, direction, out hitInfo);
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			return Engine.Cast (ray.origin, ray.direction, out hitInfo);
		}
	}
}
