// The main menu and the control mode.
using UnityEngine;
using Xunit;
using static Game;

public class MainMenuTests
{
	[Fact]
	public void WithGyroscopeThePlayerPicksTheModeAndOpensTheMenu()
	{
		// The gyro command runs in setup, before LoadLevel, so the menu finds a gyroscope from its
		// first frame.
		Start(() => Do("gyro on"), "MainMenu");
		Do("wait 0.5");
		AssertNotSaw("Level loaded: Prologue");
		// Each button is clicked twice; the Single assert shows the second ShowControlMode click
		// starts no second animation.
		Do("click MainMenu ShowControlMode", "click MainMenu ShowControlMode", "click MainMenu ShowMenu", "click MainMenu ShowMenu", "click ButtonLogin");
		Assert.Single(EngineHost.Lines, l => l.Contains("animates ShowControlMode"));
		AssertSaw("MenuPanel animates HideMenu");
		Assert.True(EngineHost.Find("ButtonLogout").activeSelf);
		// Gyro mode clears useGamePad, unlike the pad path in the next test.
		Do("click MainMenu LoadGyro");
		AssertSaw("Level loaded: Prologue");
		Assert.False(GameStats.useGamePad);
	}

	[Fact]
	public void WithoutGyroscopeThePadModeStartsThePrologueAtOnce()
	{
		// With no gyro command, the menu picks pad mode and loads the prologue by itself within
		// one frame.
		Start("MainMenu");
		Do("frames 1");
		AssertSaw("Level loaded: Prologue");
		Assert.True(GameStats.useGamePad);
	}

	[Fact]
	public void OnceThePrologueIsDoneThePadGoesToTheTrainingRoom()
	{
		Start(() => Do("gyro on"), "MainMenu", "PrologueCompleted=1");
		Do("click MainMenu LoadPad");
		AssertSaw("Level loaded: TrainingRoom");
		AssertNotSaw("Level loaded: Prologue");
	}

	[Fact]
	public void UnlockAllOpensEveryStageAndSkipsThePrologue()
	{
		Start(() => Do("gyro on"), "MainMenu");
		// Enabling the object alone writes the prefs; no click is needed.
		Do("enable UnlockAll");
		Assert.Equal(1, Pref("BTStageUnlocked13"));
		Assert.Equal(1, Pref("PrologueCompleted"));
	}
}
