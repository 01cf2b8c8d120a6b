// Stand-in for the Unity engine's physics and scene components (Physics, Ray, RaycastHit, Collider,
// Collision, Rigidbody, ParticleSystem, Camera, Renderer, Material, AudioSource) and the script
// attributes. A plain stand-in: a collider is a sphere around its transform, a ray that starts
// inside one does not meet it (as in the engine), and a camera projects orthographically.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 origin { get; }
		public Vector3 direction { get; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform => collider.transform;
	}

	public class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

		/// <summary>The nearest enabled collider of an active object along the ray, within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			foreach (Collider c in Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled))
			{
				Vector3 fromCentre = origin - c.transform.position;
				float b = Vector3.Dot(fromCentre, d), outside = Vector3.Dot(fromCentre, fromCentre) - c.radius * c.radius, disc = b * b - outside;
				// A sphere that holds the origin is skipped; from outside, the near side is the first hit.
				if (outside <= 0 || disc < 0)
					continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0 || t > maxDistance || (hitInfo.collider != null && t >= hitInfo.distance))
					continue;
				Vector3 point = origin + d * t;
				hitInfo = new RaycastHit { collider = c, point = point, distance = t, normal = (point - c.transform.position).normalized };
			}
			return hitInfo.collider != null;
		}
	}

	public class Collider : Behaviour
	{
		/// <summary>Host: the radius of the sphere around the transform.</summary>
		public float radius { get; set; } = 0.5f;
	}

	public class Collision
	{
		/// <summary>Host: the contact with another object.</summary>
		public Collision(GameObject other) => gameObject = other;

		public GameObject gameObject { get; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		/// <summary>Changes the velocity as an impulse on a body of mass 1.</summary>
		public void AddForce(Vector3 force) => velocity += force;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission { get; set; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The part of the screen the camera draws to, 0..1 from the bottom left.</summary>
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

		/// <summary>Host: half the height of the view in world units.</summary>
		public float orthographicSize { get; set; } = 5;

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Quaternion r = transform.rotation;
			Vector3 local = new Quaternion(-r.x, -r.y, -r.z, r.w) * (position - transform.position);
			float aspect = Screen.width * rect.width / (Screen.height * rect.height);
			return new Vector3(0.5f + local.x / (2 * orthographicSize * aspect), 0.5f + local.y / (2 * orthographicSize), local.z);
		}
	}

	public class Material
	{
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public Material material { get; set; } = new Material();
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent) => type = requiredComponent;
	}
}
