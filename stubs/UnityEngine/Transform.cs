// Stand-in for the Unity engine: transforms, the object hierarchy and its poses (not Unity's code).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each transform stores only its local position, rotation and scale. World position, rotation
	/// and scale are computed on every read by walking up the parent chain, and the world setters
	/// convert back through the parent's inverse. SetParent keeps both ends of a link in step by
	/// moving the transform from the old parent's children list to the new one's. It does nothing
	/// when asked for the current parent, or for the transform itself or one of its descendants.
	/// </summary>
	public enum Space
	{
		World = 0,
		Self = 1
	}

	// Position, rotation and scale of an object relative to its parent; world values follow the parent chain.
	public class Transform : Component
	{
		Vector3 localPlace = Vector3.zero;
		Quaternion localFacing = Quaternion.identity;
		Vector3 localSize = Vector3.one;

		// The hierarchy links are not copied by Instantiate: the copier links the copies itself.
		[NonSerialized] Transform parentLink;
		[NonSerialized] internal List<Transform> children = new List<Transform>();

		public Transform() { }

		public Vector3 localPosition { get { return localPlace; } set { localPlace = value; } }
		public Quaternion localRotation { get { return localFacing; } set { localFacing = value; } }
		public Vector3 localScale { get { return localSize; } set { localSize = value; } }

		public Vector3 localEulerAngles
		{
			get { return localFacing.eulerAngles; }
			set { localFacing = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get { return parentLink is not null ? parentLink.TransformPoint(localPlace) : localPlace; }
			set { localPlace = parentLink is not null ? parentLink.InverseTransformPoint(value) : value; }
		}

		public Quaternion rotation
		{
			get { return parentLink is not null ? parentLink.rotation * localFacing : localFacing; }
			set { localFacing = parentLink is not null ? Quaternion.Inverse(parentLink.rotation) * value : value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		// The scales along the parent chain multiplied (exact while the rotations keep the axes lined up).
		public Vector3 lossyScale
		{
			get
			{
				if (parentLink is null)
					return localSize;
				Vector3 p = parentLink.lossyScale;
				return new Vector3(p.x * localSize.x, p.y * localSize.y, p.z * localSize.z);
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return parentLink; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentLink is not null)
					t = t.parentLink;
				return t;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		// worldPositionStays keeps the world pose (the local one is recomputed), otherwise the local pose is kept.
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			if (ReferenceEquals(newParent, parentLink))
				return;
			for (Transform t = newParent; t is not null; t = t.parentLink)
				if (ReferenceEquals(t, this))
					return;
			Vector3 worldPos = position;
			Quaternion worldRot = rotation;
			Vector3 worldScale = lossyScale;
			if (parentLink is not null)
				parentLink.children.Remove(this);
			parentLink = newParent;
			if (newParent is not null)
				newParent.children.Add(this);
			if (worldPositionStays)
			{
				position = worldPos;
				rotation = worldRot;
				Vector3 p = parentLink is not null ? parentLink.lossyScale : Vector3.one;
				localSize = new Vector3(Divide(worldScale.x, p.x), Divide(worldScale.y, p.y), Divide(worldScale.z, p.z));
			}
		}

		static float Divide(float a, float b) { return b != 0f ? a / b : a; }

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
				child.SetParent(null, true);
		}

		// A local point to world space (scale, rotation, position, then the parent's).
		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 scaled = new Vector3(point.x * localSize.x, point.y * localSize.y, point.z * localSize.z);
			Vector3 p = localPlace + localFacing * scaled;
			return parentLink is not null ? parentLink.TransformPoint(p) : p;
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parentLink is not null ? parentLink.InverseTransformPoint(point) : point;
			p = Quaternion.Inverse(localFacing) * (p - localPlace);
			return new Vector3(Divide(p.x, localSize.x), Divide(p.y, localSize.y), Divide(p.z, localSize.z));
		}

		// Directions turn with the rotation only.
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		}

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self)
				localFacing = localFacing * turn;
			else
				rotation = turn * rotation;
		}

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self)
				localFacing = localFacing * turn;
			else
				rotation = turn * rotation;
		}

		// Points forward at the target, up as near worldUp as it can be.
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 1e-10f)
				rotation = Quaternion.LookRotation(direction, worldUp);
		}

		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
	}
}
