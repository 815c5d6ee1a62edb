// The perf scenes (2000 copies that move themselves, 2000 moved by one script) and the frame rate counter.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class PerfTests
{
	[Fact]
	public void TwoThousandCopiesOfEachMoveForwardEveryFrame()
	{
		Start("Perf");
		Do("frames 1");
		GameObject[] all = GameObject.FindGameObjectsWithTag("Untagged");
		Assert.Equal(2000, all.Count(g => g.name == "SelfMover(Clone)"));
		Assert.Equal(2000, all.Count(g => g.name == "Moved(Clone)"));
		Do("wait 1");
		Assert.All(all.Where(g => g.name.EndsWith("(Clone)")), g => Assert.InRange(g.transform.position.z, 0.99f, 1.04f));
		Assert.Equal("30", Find<Text>("FpsText").text);
	}
}
