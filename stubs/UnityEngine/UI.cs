// Stand-in for the Unity engine: UI texts, images and buttons, rect transforms and UI events, as plain state (not Unity's code).
using System;

namespace UnityEngine
{
	// The transform of a UI element: a Transform with a size.
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	// The calls a UI event makes (added from code).
	[Serializable]
	public class UnityEvent
	{
		[NonSerialized] UnityAction calls;

		public void AddListener(UnityAction call) { calls += call; }

		public void Invoke()
		{
			if (calls != null)
				calls();
		}
	}
}

namespace UnityEngine.EventSystems
{
	// Sends input to the UI in Unity. Nothing here uses it; the namespace is imported by the scripts.
	public class EventSystem : Behaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	// Something the UI draws: a colour, and an alpha that CrossFadeAlpha moves over time on top of it.
	public abstract class Graphic : Behaviour
	{
		public Color color = Color.white;

		[NonSerialized] float fadeFrom = 1f, fadeTo = 1f, fadeStart, fadeSeconds;

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = fadedAlpha;
			fadeTo = alpha;
			fadeStart = Time.time;
			fadeSeconds = duration;
		}

		// For the host: the alpha CrossFadeAlpha has reached now (1 if never faded).
		public float fadedAlpha
		{
			get
			{
				if (fadeSeconds <= 0f)
					return fadeTo;
				float t = Math.Clamp((Time.time - fadeStart) / fadeSeconds, 0f, 1f);
				return fadeFrom + (fadeTo - fadeFrom) * t;
			}
		}

		// Asks Unity to redraw the element; nothing is drawn here.
		public void SetAllDirty() { }
	}

	// A text: each new string is printed with its object's name.
	public class Text : Graphic
	{
		string shown = "";
		public float lineSpacing = 1f;

		public string text
		{
			get { return shown; }
			set
			{
				if (value == shown)
					return;
				shown = value;
				EngineHost.Print(gameObject.name + ": " + value);
			}
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		float fill = 1f;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0f, 1f); }
		}
	}

	public class RawImage : Graphic { }

	// A control the player can use when interactable; targetGraphic is what shows it.
	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;

		public Image image
		{
			get { return targetGraphic as Image; }
			set { targetGraphic = value; }
		}
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}
}
