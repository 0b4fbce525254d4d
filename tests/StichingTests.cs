/*
 * Checks the stitching screen. The constructor builds a fresh wired panel for each test, with only
 * the first of eight points shown, and wakes it with one frame. Touching the points in order is
 * expected to step the cut and stitch fills through the two tables, flash fireworks each time and
 * end with the next button shown; an out-of-order touch changes nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StichingTests {
	/// <summary>
	/// Expected fill amounts after the point at the same index is touched; the last entries close
	/// the cut at 0 and fill the stitches at 1.
	/// </summary>
	static readonly float[] cutFills = { 0.726f, 0.67f, 0.573f, 0.498f, 0.414f, 0.333f, 0.236f, 0 };
	static readonly float[] stitchFills = { 0.234f, 0.305f, 0.408f, 0.498f, 0.579f, 0.672f, 0.775f, 1 };
	GameObject level;
	Stiching stiching;
	StichingTriggers triggers;
	UISprite[] points;

	public StichingTests () {
		Scene.New();
		level = Scene.Panel("StichingUI");
		stiching = Scene.Add<Stiching>("Stiching", level);
		stiching.ThisLevelUI = level;
		stiching.NextLevelUI = Scene.Panel("BabyBornUI");
		GameObject machine = Scene.Object("StichingMachine", level, typeof(TweenPosition), typeof(TweenScale), typeof(UICursor));
		stiching.StichingMachine = machine.GetComponent<TweenPosition>();
		stiching.StichingMachine.to = new Vector3(0, 1, 0);
		machine.GetComponent<TweenScale>().to = new Vector3(0, 0, 0);
		triggers = Scene.Add<StichingTriggers>("Needle", machine);
		points = Enumerable.Range(1, 8).Select(i => Scene.Object("Point" + i, level, typeof(BoxCollider), typeof(UISprite)).GetComponent<UISprite>()).ToArray();
		for (int i = 0; i < 8; i++) {
			Scene.Set(triggers, "p" + (i + 1), points[i]);
			// Only Point1 starts shown, so the first touch has a single valid target.
			points[i].enabled = i == 0;
		}
		triggers.cut = Scene.Add<UISprite>("Cut", level);
		triggers.Stiches = Scene.Add<UISprite>("Stiches", level);
		triggers.Stiches.fillAmount = 0;
		triggers.fireWorks = Scene.Add<ParticleEmitter>("FireworksParticles", level);
		Scene.Add<UISprite>("NextButton", level).enabled = false;
		level.SetActive(true);
		Engine.Step(1 / 30f);
	}

	[Fact]
	public void TouchingThePointsInOrderStitchesTheCut () {
		Scene.Run(1);
		Assert.Equal(stiching.StichingMachine.to, stiching.StichingMachine.transform.position);
		stiching.StichedMachineOnDarg();
		for (int i = 0; i < 8; i++) {
			Scene.Contact(triggers, points[i]);
			Assert.False(points[i].enabled);
			if (i < 7) Assert.True(points[i + 1].enabled);
			Assert.Equal(cutFills[i], triggers.cut.fillAmount);
			Assert.Equal(stitchFills[i], triggers.Stiches.fillAmount);
			Assert.True(triggers.fireWorks.emit);
			// The emitter is expected to stop within 0.1 s, three frames at 1/30, of each touch.
			Scene.Run(0.1f);
			Assert.False(triggers.fireWorks.emit);
		}
		Assert.True(Scene.Shown("NextButton"));
		Assert.False(stiching.StichingMachine.GetComponent<UICursor>().enabled);
		// One second after the last stitch the machine is expected to have shrunk to its tween's
		// zero scale.
		Scene.Run(1);
		Assert.Equal(new Vector3(0, 0, 0), stiching.StichingMachine.transform.localScale);

		stiching.Next();
		Scene.AssertSwitched(level, stiching.NextLevelUI);
	}

	[Fact]
	public void APointOutOfOrderDoesNothing () {
		Scene.Contact(triggers, points[1]);
		Assert.Equal(0, stiching.StichCount);
		Assert.True(points[0].enabled);
		Assert.False(points[2].enabled);
		Assert.Equal(1, triggers.cut.fillAmount);
		Assert.False(triggers.fireWorks.emit);
	}
}
