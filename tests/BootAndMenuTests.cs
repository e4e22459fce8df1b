/*
 * Checks that booting sets the colour to gray and asks for the Meny scene, then takes one menu
 * through new game, quit and continue; continue only has a saved level once PlayerLevel is set.
 */
using UnityEngine;
using Xunit;

public class BootAndMenuTests : Scene
{
	[Fact]
	public void Boot_KeepsItselfGrayAndAsksForTheMenu()
	{
		var boot = Make("Boot", typeof(TotalProgression));
		Assert.Equal("gray", TotalProgression.currentColor);
		Assert.Equal("Meny", Application.loadedLevelName);
		Engine.Step();
		Assert.True(boot);
	}

	static void Click(float x, float guiY)
	{
		// Mouse y counts up from the bottom of the screen and GUI y down from the top, so a GUI y
		// of 10 becomes Screen.height - 10.
		Input.mousePosition = new Vector3(x, Screen.height - guiY, 0);
		Tap("mouse 0");
	}

	[Fact]
	public void Menu_NewGameExitAndContinue()
	{
		Make("Menu", typeof(Menu));
		Engine.Step();
		Assert.Equal(0f, Time.timeScale);
		Click(512, 384 + 10);
		Assert.Equal("Cutscene", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Make("Menu", typeof(Menu));
		Click(512, 384 + 50 + 100 + 10);
		Assert.True(Application.quitAsked);
		Assert.Equal(0f, Time.timeScale);
		Click(512, 384 + 200 + 10);
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("PlayerLevel", 4);
		Engine.Step();
		Click(512, 384 + 200 + 10);
		Assert.Equal(4, Application.loadedLevel);
	}
}
