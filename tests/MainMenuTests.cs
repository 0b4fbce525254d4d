/*
 * Tests the main menu: Play, sound toggling, the store links and the back-key quit dialog. The
 * constructor starts a new scene, whose fireworks source Scene.New returns, and sets
 * HelperClass.SoundCheck so that sound starts on. It also scales the quit panel to zero, matching
 * its tween's `from`.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests {
	const string storePage = "https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en";
	AudioSource fireworks;
	TweenScale quitPanel;
	UI ui;

	public MainMenuTests () {
		fireworks = Scene.New();
		HelperClass.SoundCheck = true;
		ui = Scene.Add<UI>("UI Root");
		ui.mainMenuUI = Scene.Object("MainMenuUI");
		ui.Level1UI = Scene.Panel("Level1UI");
		quitPanel = Scene.Add<TweenScale>("QuitPanel");
		quitPanel.transform.localScale = quitPanel.from = new Vector3(0, 0, 0);
		Engine.Step(1 / 30f);
	}

	[Fact]
	public void PlayShowsTheFirstLevelWithFireworks () {
		ui.Play();
		Scene.AssertSwitched(ui.mainMenuUI, ui.Level1UI);
		Assert.True(fireworks.isPlaying);
	}

	[Fact]
	public void SoundMutesEverySourceAndUnmutesThemAgain () {
		AudioSource music = Scene.Add<AudioSource>("Music");
		music.mute = true;
		// A frame follows each change because muting is expected to reach every source in frames,
		// including a source added after the toggle.
		Engine.Step(1 / 30f);
		Assert.False(music.mute);
		ui.Sound();
		Engine.Step(1 / 30f);
		AudioSource later = Scene.Add<AudioSource>("Later");
		Engine.Step(1 / 30f);
		Assert.True(fireworks.mute && music.mute && later.mute);
		ui.Sound();
		Engine.Step(1 / 30f);
		Assert.False(fireworks.mute || music.mute || later.mute);
	}

	[Fact]
	public void RateAndMoreOpenTheStorePage () {
		Assert.Contains("Application.OpenURL: " + storePage, Scene.Printed(ui.Rate));
		Assert.Contains("Application.OpenURL: " + storePage, Scene.Printed(ui.More));
	}

	[Fact]
	public void BackKeyOpensTheQuitDialogNopeClosesItQuitQuits () {
		// The key counts only during the next frame, which is the first step of the run.
		Engine.PressKey(KeyCode.Escape);
		Scene.Run(1);
		Assert.Equal(quitPanel.to, quitPanel.transform.localScale);
		ui.Nope();
		Scene.Run(1);
		Assert.Equal(quitPanel.from, quitPanel.transform.localScale);
		Assert.Contains("Application.Quit", Scene.Printed(ui.Quit));
	}
}
