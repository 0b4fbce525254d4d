/*
 * Checks that each character button stores its mother number in HelperClass.Mommy, plays the
 * fireworks sound and switches panels, and that without NextLevelUI the sound still plays while
 * this panel stays active.
 */
using UnityEngine;
using Xunit;

public class CharacterSelectionTests {
	AudioSource fireworks = Scene.New();
	CharacterSelection selection = Scene.Add<CharacterSelection>("CharacterSelection");

	[Theory]
	[InlineData("Character1Selected", 1)]
	[InlineData("Character2Selected", 2)]
	public void ChoosingAMotherRemembersHerAndSwitchesLevels (string button, int mommy) {
		selection.ThisLevelUI = Scene.Object("CharacterUI");
		selection.NextLevelUI = Scene.Panel("MommyCareUI");
		// The handler is called by its name, so one theory covers both buttons.
		Scene.Call(selection, button);
		Assert.Equal(mommy, HelperClass.Mommy);
		Assert.True(fireworks.isPlaying);
		Scene.AssertSwitched(selection.ThisLevelUI, selection.NextLevelUI);
	}

	[Fact]
	public void WithAPanelUnassignedOnlyTheSoundPlays () {
		selection.ThisLevelUI = Scene.Object("CharacterUI");
		selection.Character1Selected();
		Assert.True(fireworks.isPlaying);
		Assert.True(selection.ThisLevelUI.activeInHierarchy);
	}
}
