// Stand-in for the Unity engine: colliders, layers, ray casts and trigger messages (not Unity's code).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// A shape on an object that rays hit and triggers sense.
	public abstract class Collider : Component
	{
		bool isEnabled = true;
		public bool isTrigger;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

		// Distance along the ray to where it enters the shape; a ray starting inside hits nothing.
		internal abstract bool Intersect(Ray ray, out float distance);

		internal abstract Vector3 WorldCenter { get; }
		internal abstract float WorldRadius { get; }

		// Enabled, on a live object that is active in the scene.
		internal bool Live
		{
			get { return this != null && isEnabled && gameObject != null && gameObject.activeInHierarchy; }
		}
	}

	// A sphere about a local centre; the largest scale component scales its radius.
	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;

		internal override Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

		internal override float WorldRadius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}

		internal override bool Intersect(Ray ray, out float distance)
		{
			distance = 0f;
			Vector3 c = WorldCenter;
			float r = WorldRadius;
			Vector3 oc = ray.origin - c;
			float cc = Vector3.Dot(oc, oc) - r * r;
			if (cc <= 0f)
				return false;
			float b = Vector3.Dot(oc, ray.direction);
			float disc = b * b - cc;
			if (b > 0f || disc < 0f)
				return false;
			distance = -b - (float)Math.Sqrt(disc);
			return true;
		}
	}

	// What a ray cast hit.
	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	// Layers by name and layer bit sets. Every object starts on layer 0, which the host calls "Default";
	// any other name gets the next index (up to 31, the bits of a mask) the first time it is asked for.
	[Serializable]
	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default" };

		int bits;

		public int value { get { return bits; } set { bits = value; } }

		// -1 once all 32 layers have names.
		public static int NameToLayer(string layerName)
		{
			int index = names.IndexOf(layerName);
			if (index < 0 && names.Count < 32)
			{
				names.Add(layerName);
				index = names.Count - 1;
			}
			return index;
		}

		public static implicit operator int(LayerMask mask) { return mask.bits; }
		public static implicit operator LayerMask(int layers) { LayerMask m; m.bits = layers; return m; }
	}

	// Ray casts against the colliders of the scene, and the trigger and mouse messages.
	public static class Physics
	{
		// The mask of a cast that names none: every layer.
		const int AllLayers = ~0;

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in LiveColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				float distance;
				if (!c.Intersect(ray, out distance) || distance > maxDistance)
					continue;
				if (found && distance >= hitInfo.distance)
					continue;
				found = true;
				hitInfo.collider = c;
				hitInfo.distance = distance;
				hitInfo.point = ray.GetPoint(distance);
			}
			return found;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, AllLayers);
		}

		static List<Collider> LiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in EngineHost.SceneObjects)
			{
				if (go == null || !go.activeInHierarchy)
					continue;
				foreach (Collider c in go.GetComponents<Collider>())
					if (c.Live)
						list.Add(c);
			}
			return list;
		}

		// Pairs overlapping at the last step, each held once (first seen, second seen).
		static readonly List<KeyValuePair<Collider, Collider>> touching = new List<KeyValuePair<Collider, Collider>>();

		// Called by the host once a frame after Update: OnTriggerEnter/Exit to the scripts of both objects
		// when two live colliders, one a trigger, start or stop overlapping. A pair that stops because a
		// collider was disabled, deactivated or destroyed is dropped without a message. Colliders of one
		// object, or of an object and its descendants, are one body and never trigger each other.
		internal static void Step()
		{
			List<Collider> live = LiveColliders();
			HashSet<Collider> liveSet = new HashSet<Collider>(live, ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < live.Count; i++)
			{
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (!a.isTrigger && !b.isTrigger)
						continue;
					if (SameBody(a.transform, b.transform))
						continue;
					float reach = a.WorldRadius + b.WorldRadius;
					if ((a.WorldCenter - b.WorldCenter).sqrMagnitude <= reach * reach)
						now.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			}
			List<KeyValuePair<Collider, Collider>> exits = new List<KeyValuePair<Collider, Collider>>();
			foreach (KeyValuePair<Collider, Collider> p in touching)
			{
				if (!liveSet.Contains(p.Key) || !liveSet.Contains(p.Value))
					continue;
				if (IndexOf(now, p.Key, p.Value) < 0)
					exits.Add(p);
			}
			List<KeyValuePair<Collider, Collider>> enters = new List<KeyValuePair<Collider, Collider>>();
			foreach (KeyValuePair<Collider, Collider> p in now)
				if (IndexOf(touching, p.Key, p.Value) < 0)
					enters.Add(p);
			touching.Clear();
			touching.AddRange(now);
			foreach (KeyValuePair<Collider, Collider> p in exits)
				Send(p, "OnTriggerExit");
			foreach (KeyValuePair<Collider, Collider> p in enters)
				Send(p, "OnTriggerEnter");
		}

		static void Send(KeyValuePair<Collider, Collider> p, string message)
		{
			if (p.Key.Live && p.Value.Live)
				EngineHost.SendToScripts(p.Key.gameObject, message, p.Value);
			if (p.Key.Live && p.Value.Live)
				EngineHost.SendToScripts(p.Value.gameObject, message, p.Key);
		}

		static int IndexOf(List<KeyValuePair<Collider, Collider>> pairs, Collider a, Collider b)
		{
			for (int i = 0; i < pairs.Count; i++)
			{
				Collider x = pairs[i].Key, y = pairs[i].Value;
				if ((ReferenceEquals(x, a) && ReferenceEquals(y, b)) || (ReferenceEquals(x, b) && ReferenceEquals(y, a)))
					return i;
			}
			return -1;
		}

		static bool SameBody(Transform a, Transform b)
		{
			for (Transform t = a; t is not null; t = t.parent)
				if (ReferenceEquals(t, b))
					return true;
			for (Transform t = b; t is not null; t = t.parent)
				if (ReferenceEquals(t, a))
					return true;
			return false;
		}

		// Called by the host on a press of mouse button 0: OnMouseDown to the object hit through that screen point.
		internal static void MouseDown(Vector3 screenPos)
		{
			Camera cam = Camera.main;
			if (cam == null)
				return;
			RaycastHit hit;
			if (Raycast(cam.ScreenPointToRay(screenPos), out hit, Mathf.Infinity, AllLayers))
				EngineHost.SendToScripts(hit.collider.gameObject, "OnMouseDown", null);
		}
	}
}
