// Stand-in for the Unity engine: perspective cameras and screen-to-world conversions (not Unity's code).
using System;

namespace UnityEngine
{
	// A perspective camera looking along its forward over its part of the screen (rect, in screen
	// fractions: a stereo eye draws on one half). Screen points are in pixels from the bottom left of
	// the screen; their z is the distance in front of the camera.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		float PixelWidth { get { return rect.width * Screen.width; } }
		float PixelHeight { get { return rect.height * Screen.height; } }

		public float aspect { get { return PixelHeight > 0 ? PixelWidth / PixelHeight : 1f; } }

		// The first enabled camera on an active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.SceneObjects)
				{
					if (go == null || !go.activeInHierarchy || go.tag != "MainCamera")
						continue;
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled)
						return cam;
				}
				return null;
			}
		}

		float TanHalfFov { get { return (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		// The screen point at depth z, in the camera's own axes.
		Vector3 ScreenToCameraSpace(Vector3 screen)
		{
			float nx = PixelWidth > 0 ? (screen.x - rect.x * Screen.width) / PixelWidth * 2f - 1f : 0f;
			float ny = PixelHeight > 0 ? (screen.y - rect.y * Screen.height) / PixelHeight * 2f - 1f : 0f;
			float t = TanHalfFov;
			return new Vector3(nx * t * aspect * screen.z, ny * t * screen.z, screen.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + transform.rotation * ScreenToCameraSpace(position);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float t = TanHalfFov;
			float nx = p.x / (p.z * t * aspect);
			float ny = p.y / (p.z * t);
			return new Vector3(rect.x * Screen.width + (nx + 1f) * 0.5f * PixelWidth, rect.y * Screen.height + (ny + 1f) * 0.5f * PixelHeight, p.z);
		}

		// From the near plane through the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(near, near - transform.position);
		}
	}
}
