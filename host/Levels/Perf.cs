// Level Perf: the performance tests (2000 copies that move themselves, 2000 moved by one script) with the frame rate counter.
using UnityEngine;

public static partial class Levels
{
	[Level("Perf")]
	static void Perf()
	{
		Art.MainCamera(new Vector3(0f, 0f, -10f));
		GameObject canvas = Art.UI("Canvas");
		fps counter = Art.UI("Fps", canvas.transform).Add<fps>();
		counter.tx = Art.Text("FpsText", counter.transform);

		GameObject self = Art.Prefab(Art.Obj("SelfMover"));
		self.Add<MeshRenderer>().sharedMaterial = Art.Mat("SelfMover");
		self.Add<test01b>();
		Art.Obj("Test01").Add<test01>().pref = self;

		GameObject moved = Art.Prefab(Art.Obj("Moved", new Vector3(0f, 2f, 0f)));
		moved.Add<MeshRenderer>().sharedMaterial = Art.Mat("Moved");
		moved.Add<test02b>();
		Art.Obj("Test02").Add<test02>().pref = moved;
	}
}
