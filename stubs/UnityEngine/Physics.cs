// Stand-ins for Unity's physics types. No physics world: casts test the axis-aligned boxes of the enabled
// BoxColliders on active objects of the masked layers (position + center, size x lossyScale, rotation ignored);
// each fixed step, overlapping boxes where one is a trigger send OnTriggerEnter, then OnTriggerStay, to both.
// Nothing moves or collides.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; }
		public bool isTrigger { get; set; }
		public Collider() { enabled = true; }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
		public BoxCollider() { size = Vector3.one; }
	}
	public class MeshCollider : Collider { }

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = Cast(origin, direction, maxDistance, layerMask, 0f);
			hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
			return hits.Count > 0;
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			return Cast(origin, direction, maxDistance, layerMask, 0f).ToArray();
		}
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			return Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
		}
		/// <summary>The sphere's sweep: the ray against each box grown by the radius; the point is on the box.</summary>
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
		{
			return Cast(origin, direction, maxDistance, layerMask, radius).ToArray();
		}

		/// <summary>The enabled box colliders of the active objects.</summary>
		static List<BoxCollider> Boxes() { return new List<BoxCollider>(Object.FindObjectsOfType<BoxCollider>()).FindAll(c => c.enabled); }

		/// <summary>The box's world corners (grown by grow), as float[3]s.</summary>
		static void Box(BoxCollider box, float grow, out float[] min, out float[] max)
		{
			Vector3 c = box.transform.position + box.center, h = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
			min = new float[] { c.x - Math.Abs(h.x) - grow, c.y - Math.Abs(h.y) - grow, c.z - Math.Abs(h.z) - grow };
			max = new float[] { c.x + Math.Abs(h.x) + grow, c.y + Math.Abs(h.y) + grow, c.z + Math.Abs(h.z) + grow };
		}

		/// <summary>Hits of the ray on the masked boxes (grown by grow), nearest first; a box the ray starts in is not hit.</summary>
		static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, float grow)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero) return hits;
			float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
			foreach (BoxCollider box in Boxes())
			{
				if ((layerMask & (1 << box.gameObject.layer)) == 0) continue;
				float[] min, max;
				Box(box, grow, out min, out max);
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				int axis = -1;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (d[i] == 0f) { miss = o[i] < min[i] || o[i] > max[i]; continue; }
					float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
					if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); axis = i; }
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (miss || axis < 0 || near > far || near < 0f || near > maxDistance) continue;
				float[] n = new float[3], p = new float[3];
				n[axis] = d[axis] > 0f ? -1f : 1f;
				for (int i = 0; i < 3; i++) p[i] = i == axis ? (n[axis] < 0f ? min[i] : max[i]) : o[i] + d[i] * near;
				Vector3 normal = new Vector3(n[0], n[1], n[2]);
				hits.Add(new RaycastHit { point = new Vector3(p[0], p[1], p[2]) - normal * grow, normal = normal, distance = near, collider = box });
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits;
		}

		#region Triggers
		static HashSet<KeyValuePair<Collider, Collider>> s_touching = new HashSet<KeyValuePair<Collider, Collider>>();

		/// <summary>One fixed step: each pair of overlapping boxes where one is a trigger gets OnTriggerEnter on its
		/// first step, OnTriggerStay on the steps after, sent to the scripts on both objects.</summary>
		internal static void Step()
		{
			List<BoxCollider> boxes = Boxes();
			HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if ((!a.isTrigger && !b.isTrigger) || !Overlap(a, b)) continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
					touching.Add(pair);
					string message = s_touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
					Engine.Send(a.gameObject, message, b);
					Engine.Send(b.gameObject, message, a);
				}
			s_touching = touching;
		}
		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			float[] amin, amax, bmin, bmax;
			Box(a, 0f, out amin, out amax);
			Box(b, 0f, out bmin, out bmax);
			for (int i = 0; i < 3; i++)
				if (amax[i] < bmin[i] || bmax[i] < amin[i]) return false;
			return true;
		}
		#endregion
	}
}
