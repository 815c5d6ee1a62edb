// The host's builders for level objects and their blank placeholder art (clips with a length, plain materials and sprites).
using UnityEngine;
using UnityEngine.UI;

public static class Art
{
	public static GameObject Obj(string name, Transform parent = null) { return Obj(name, Vector3.zero, parent); }

	public static GameObject Obj(string name, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = position;
		return go;
	}

	public static T Add<T>(this GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>A UI object (its transform a RectTransform).</summary>
	public static GameObject UI(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	public static Text Text(string name, Transform parent = null) { return UI(name, parent).Add<Text>(); }
	public static Image Image(string name, Transform parent = null) { return UI(name, parent).Add<Image>(); }

	public static Button Button(string name, Transform parent = null)
	{
		GameObject go = UI(name, parent);
		Button b = go.Add<Button>();
		b.targetGraphic = go.Add<Image>();
		return b;
	}

	public static AudioClip Clip(string name, float seconds = 1f) { return new AudioClip(name, seconds); }

	public static Sprite Sprite(string name)
	{
		Sprite s = UnityEngine.Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
		s.name = name;
		return s;
	}

	public static Material Mat(string name) { return new Material { name = name }; }

	/// <summary>The camera the gaze looks through, tagged MainCamera.</summary>
	public static Camera MainCamera(Vector3 position, Transform parent = null)
	{
		GameObject go = Obj("Camera", position, parent);
		go.tag = "MainCamera";
		return go.Add<Camera>();
	}

	/// <summary>A visible ball with a sphere collider on the layer named.</summary>
	public static GameObject Sphere(string name, Vector3 position, float radius, string layer = "Default", Transform parent = null)
	{
		GameObject go = Obj(name, position, parent);
		go.layer = LayerMask.NameToLayer(layer);
		go.Add<SphereCollider>().radius = radius;
		go.Add<MeshRenderer>().sharedMaterial = Mat(name);
		return go;
	}

	/// <summary>Makes the object an asset (a prefab): it never runs, its copies do.</summary>
	public static GameObject Prefab(GameObject go) { return EngineHost.MakeAsset(go); }

	/// <summary>A prefab that Resources.Load finds under its name.</summary>
	public static GameObject Resource(GameObject go)
	{
		EngineHost.RegisterResource(go.name, Prefab(go));
		return go;
	}

	/// <summary>A short burst of particles that goes when they are gone (a bullet's PSDie), as a prefab.</summary>
	public static GameObject Explosion()
	{
		GameObject go = Obj("Explosion");
		ParticleSystem ps = go.Add<ParticleSystem>();
		ps.loop = false;
		ps.duration = 0.2f;
		ps.startLifetime = 0.3f;
		go.Add<DestroyWhenParticlesStopped>();
		return Prefab(go);
	}

	/// <summary>A shot prefab: a trigger ball that TMove moves and TBehaviour hits with, both reading TData, gone after its seconds.</summary>
	public static GameObject Shot<TMove, TBehaviour, TData>(string name, float radius, GameObject explosion, float seconds)
		where TMove : Component where TBehaviour : BulletBehaviour where TData : PC_WeaponDataProvider
	{
		GameObject go = Sphere(name, Vector3.zero, radius);
		go.GetComponent<SphereCollider>().isTrigger = true;
		TData data = go.Add<TData>();
		Component move = go.Add<TMove>();
		if (move is StraightMovement straight) straight.dataProvider = data;
		if (move is FallMovement fall) fall.dataProvider = data;
		TBehaviour behaviour = go.Add<TBehaviour>();
		behaviour.dataProvider = data;
		behaviour.TFExplossion = go.transform;
		behaviour.PSDie = explosion;
		behaviour.triggers = new[] { go.Add<TriggerDetection>() };
		go.Add<DieAfterSeconds>().secondsToDie = seconds;
		return Prefab(go);
	}
}
