// Characters on the AR marker, shown only while the camera sees it, and the scene that leaves a lost marker.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

/// <summary>
/// Places characters on a found image marker, swaps them and prices a dear item, then follows the
/// scenery as it is moved from its temporary holder to its own marker.
/// </summary>
public class ARMarkerTests
{
	[Fact]
	public void CharactersArePlacedOnTheMarkerAndTheSceneFollowsItsMarker()
	{
		Start("ARMarker", "CreditsAvailable=100");
		Do("frames 1", "marker ImageTarget found", "click ItemButton(Clone)");
		GameObject robot = EngineHost.Find("Robot(Clone)");
		Assert.Same(EngineHost.Find("ImageTarget").transform, robot.transform.parent);
		Assert.True(Find<MeshRenderer>("RobotBody").enabled);
		Do("click ARMarkerController ItemSelected 0");
		// The comparison uses Unity's overloaded equality, so it is true once the first robot is
		// destroyed; a fresh clone has replaced it.
		Assert.True(robot == null);
		Assert.NotNull(EngineHost.Find("Robot(Clone)"));

		Do("click ItemButton(Clone)#3");
		AssertSaw("CreditsToSpend: 800");
		// The item costs 800 and only 100 credits are held, so buying stays disabled.
		Assert.False(Find<Button>("BuyButton").interactable);
		Do("click ARMarkerController OpenMarkerUrl");
		AssertSaw("Open URL: https://");

		Do("wait 1.1");
		Transform scenery = EngineHost.Find("Scenery").transform;
		Assert.Equal("Temporal", scenery.parent.name);
		// With its marker unseen for 1.1 seconds, the scenery hangs under Temporal at (0, 2, -1)
		// at half scale. After MarkFound it is under SceneTarget at world (4, 0, 0).
		Assert.Equal(new Vector3(0f, 2f, -1f), scenery.parent.position);
		Assert.Equal(0.5f, scenery.parent.localScale.x, 0.01f);
		Do("click SceneMark MarkFound", "wait 1.1");
		Assert.Equal("SceneTarget", scenery.parent.name);
		Assert.Equal(new Vector3(4f, 0f, 0f), scenery.position);
	}

	[Fact]
	public void ACharacterPlacedWhileTheMarkerIsLostIsHidden()
	{
		Start("ARMarker");
		Do("frames 1", "click ItemButton(Clone)");
		// No marker has been reported found, so the placed body is not rendered.
		Assert.False(Find<MeshRenderer>("RobotBody").enabled);
	}
}
