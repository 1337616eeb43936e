// Stand-in for Unity's physics queries over box colliders (axis-aligned boxes) and for its cameras (orthographic).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			// The box stays axis-aligned whatever the object's rotation, whereas Unity's bounds
			// enclose the rotated box.
			get { return new Bounds(transform.position + Vector3.Scale(transform.lossyScale, center), Vector3.Scale(transform.lossyScale, size)); }
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		static IEnumerable<Collider> Colliders(int layerMask)
		{
			return Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders(layerMask))
			{
				float d;
				if (c.bounds.IntersectRay(ray, out d) && d <= distance && (!found || d < hitInfo.distance))
				{
					found = true;
					hitInfo.collider = c;
					hitInfo.distance = d;
					hitInfo.point = ray.GetPoint(d);
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, DefaultRaycastLayers); }
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Colliders(layerMask).Where(c =>
			{
				Bounds b = c.bounds;
				Vector3 closest = Vector3.Max(b.min, Vector3.Min(b.max, position));
				return (closest - position).sqrMagnitude <= radius * radius;
			}).ToArray();
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Defaults to orthographic, unlike a new Unity camera, which is perspective. The screen
		/// and ray conversions below use orthographic math even if this is set false.
		/// </summary>
		public bool orthographic = true;
		public float orthographicSize = 2.4f;
		public float depth;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public int cullingMask = -1;

		public static Camera main
		{
			get { return allCameras.FirstOrDefault(c => c.gameObject.tag == "MainCamera"); }
		}

		public static Camera[] allCameras
		{
			get { return Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).OrderBy(c => c.depth).ToArray(); }
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }
		Vector3 HalfView { get { return new Vector3(orthographicSize * aspect, orthographicSize, 0f); } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 half = HalfView;
			return transform.position + new Vector3((position.x / Screen.width * 2f - 1f) * half.x, (position.y / Screen.height * 2f - 1f) * half.y, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 offset = position - transform.position, half = HalfView;
			return new Vector3((offset.x / half.x + 1f) * 0.5f * Screen.width, (offset.y / half.y + 1f) * 0.5f * Screen.height, offset.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			// The ray always points along world +z and ignores the camera's rotation, which
			// Unity's orthographic ray follows.
			return new Ray(origin, Vector3.forward);
		}
	}

	public static class GeometryUtility
	{
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 p = camera.transform.position;
			float h = camera.orthographicSize, w = h * camera.aspect;
			return new[]
			{
				new Plane(Vector3.right, p + Vector3.left * w),
				new Plane(Vector3.left, p + Vector3.right * w),
				new Plane(Vector3.up, p + Vector3.down * h),
				new Plane(Vector3.down, p + Vector3.up * h),
				new Plane(Vector3.forward, p + Vector3.forward * camera.nearClipPlane),
				new Plane(Vector3.back, p + Vector3.forward * camera.farClipPlane),
			};
		}

		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane plane in planes)
			{
				Vector3 n = plane.normal, e = bounds.extents;
				float r = e.x * Mathf.Abs(n.x) + e.y * Mathf.Abs(n.y) + e.z * Mathf.Abs(n.z);
				if (plane.GetDistanceToPoint(bounds.center) + r < 0f) return false;
			}
			return true;
		}
	}
}
