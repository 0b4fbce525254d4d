/*
 * Plays the welcome screen at 60 frames a second. It checks that the four greeting lines fill one
 * at a time, that the next button appears by the second line and that pressing it switches panels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WelcomeTests {
	static readonly string[] lines = { "hiThere", "PinkabooHospital", "GoodTime", "ClickNextButton" };

	[Fact]
	public void GreetingLinesFillInTurnAndNextButtonSwitchesLevels () {
		Scene.New();
		GameObject level = Scene.Panel("Level1UI");
		foreach (string line in lines) Scene.Add<UISprite>(line, level).fillAmount = 0;
		WelcomeToHospital welcome = Scene.Add<WelcomeToHospital>("Welcome", level);
		welcome.ThisLevelUI = level;
		welcome.NextLevelUI = Scene.Panel("Level2UI");
		welcome.NextButton1 = Scene.Object("NextButton1", level);
		welcome.NextButton1.SetActive(false);
		level.SetActive(true);

		// Run times add up: the checks fall at 2, 5.5, 8.5 and 18.5 seconds after the panel wakes,
		// each run as rounded seconds times 60 steps.
		Scene.Run(2, 1 / 60f);
		Assert.Equal(new float[] { 1, 0, 0, 0 }, Fills());
		Assert.False(welcome.NextButton1.activeInHierarchy);
		Scene.Run(3.5f, 1 / 60f);
		Assert.Equal(new float[] { 0, 1, 0, 0 }, Fills());
		Assert.True(welcome.NextButton1.activeInHierarchy);
		Scene.Run(3, 1 / 60f);
		Assert.Equal(new float[] { 0, 0, 1, 0 }, Fills());
		Scene.Run(10, 1 / 60f);
		Assert.Equal(new float[] { 0, 0, 0, 1 }, Fills());

		welcome.NextButton();
		Scene.AssertSwitched(level, welcome.NextLevelUI);
	}

	/// <summary>
	/// Reads each line's fill in the order of lines, so the expected arrays match by position.
	/// </summary>
	static float[] Fills () {
		return lines.Select(line => GameObject.Find(line).GetComponent<UISprite>().fillAmount).ToArray();
	}
}
