/*
 * Plays the whole baby-birth level in one test. It builds the panel's objects by hand (marker,
 * scalpel, cotton, blood drops, forks and hidden sprites), activates the level, then works each
 * tool in turn. It calls the script's drag handlers and the fill and animation-event methods
 * directly, and advances game time with Scene.Run or single Engine.Step calls. Each stage asserts
 * the state the next stage needs, so the stages must run in this order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BabyBornTests {
	[Fact]
	public void MarkScalpelCutCottonAndForksBringTheBaby () {
		Scene.New();
		GameObject level = Scene.Panel("BabyBornUI");
		BabyBornScript born = Scene.Add<BabyBornScript>("BabyBorn", level);
		born.ThisLevelUI = level;
		born.NextLevelUI = Scene.Panel("BabyCheckUpUI");
		born.marker = Scene.Object("Marker", level, typeof(TweenPosition), typeof(Animator)).GetComponent<TweenPosition>();
		born.marker.to = new Vector3(1, 0, 0);
		born.Scalpel = Scene.Object("Scalpel", level, typeof(TweenPosition), typeof(Animator)).GetComponent<Animator>();
		born.Scalpel.GetComponent<TweenPosition>().to = new Vector3(2, 0, 0);
		MarkerFilling marking = Scene.Add<MarkerFilling>("MarkerFilling", level);
		marking.FilledSprites = Enumerable.Range(1, 7).Select(i => Scene.Add<UISprite>("Mark" + i, level)).ToArray();
		CutFilling cutting = Scene.Add<CutFilling>("CutFilling", level);
		cutting.cutSprite = Scene.Add<UISprite>("Cut", level);
		cutting.bloodDropPanel = Scene.Add<UIPanel>("BloodDropPanel", level);
		GameObject cotton = Scene.Object("Cotton", level, typeof(BoxCollider), typeof(TweenScale), typeof(UICursor), typeof(CottonTriggerEnter));
		cotton.GetComponent<TweenScale>().to = new Vector3(0, 0, 0);
		born.cotton = cotton.GetComponent<UICursor>();
		BoxCollider[] drops = Enumerable.Range(1, 2).Select(i => Scene.Object("BloodDrop" + i, level, typeof(UISprite), typeof(BoxCollider)).GetComponent<BoxCollider>()).ToArray();
		foreach (BoxCollider drop in drops) drop.tag = "blood";
		Fork[] forks = { Fork("Fork1", level), Fork("Fork2", level) };
		born.Fork1 = forks[0].GetComponent<Animator>();
		born.Fork2 = forks[1].GetComponent<Animator>();
		foreach (string sprite in new[] { "Cut2", "Cut3", "Foot", "NextButton" }) Scene.Add<UISprite>(sprite, level).enabled = false;
		// Fills start at 0 and the blood panel's alpha at 0, so the later asserts of 1 show that
		// the filling ran.
		foreach (UISprite sprite in marking.FilledSprites.Append(cutting.cutSprite)) sprite.fillAmount = 0;
		cutting.bloodDropPanel.alpha = 0;
		// The marker's animator, the scalpel and the cotton start disabled, so the asserts after
		// each drag show that the drag is what enables them.
		born.marker.GetComponent<Animator>().enabled = born.Scalpel.enabled = born.cotton.enabled = false;
		level.SetActive(true);
		// One frame, so that Start runs on every live behaviour before the stages begin.
		Engine.Step(1 / 30f);

		// The marker's tween, whose duration is 1 s by default, is expected to reach `to` within
		// one second.
		Scene.Run(1);
		Assert.Equal(born.marker.to, born.marker.transform.position);
		born.MarkerOnDrag();
		Assert.True(born.marker.GetComponent<Animator>().enabled);
		marking.FillOne();
		marking.Fill2();
		marking.Fill3();
		marking.Fill4();
		marking.Fill5();
		marking.Fill6();
		marking.Fill7();
		// All seven marks are expected to be full after 0.4 s of frames.
		Scene.Run(0.4f);
		Assert.All(marking.FilledSprites, sprite => Assert.Equal(1, sprite.fillAmount));
		marking.OnComplete();
		Scene.Run(1);
		Assert.Equal(new Vector3(2, 0, 0), born.Scalpel.transform.position);

		// The first drag only enables the scalpel's animator; RunScapal is expected only after the
		// second drag.
		born.ScalpelOnDrag();
		Assert.True(born.Scalpel.enabled);
		Assert.False(born.Scalpel.GetBool("RunScapal"));
		born.ScalpelOnDrag();
		Assert.True(born.Scalpel.GetBool("RunScapal"));
		cutting.CutFill();
		// The cut and the blood panel are expected to be full after 2.3 s.
		Scene.Run(2.3f);
		Assert.Equal(1, cutting.cutSprite.fillAmount);
		Assert.Equal(1, cutting.bloodDropPanel.alpha);

		born.CottonOnDrag();
		Assert.True(born.cotton.enabled);
		// Wiping the first drop hides its sprite but leaves the cotton's collider on. Only after
		// the second drop is the cotton expected to be switched off, shrunk to zero by its
		// TweenScale, with both forks moved to (3,0,0).
		Scene.Contact(cotton.transform, drops[0]);
		Engine.Step(1 / 30f);
		Assert.False(drops[0].GetComponent<UISprite>().enabled);
		Assert.True(cotton.GetComponent<BoxCollider>().enabled);
		Scene.Contact(cotton.transform, drops[1]);
		Scene.Run(1.1f);
		Assert.False(cotton.GetComponent<BoxCollider>().enabled || born.cotton.enabled);
		Assert.Equal(new Vector3(0, 0, 0), cotton.transform.localScale);
		Assert.All(forks, fork => Assert.Equal(new Vector3(3, 0, 0), fork.transform.position));

		born.Fork1Drag();
		born.Fork2Drag();
		Assert.True(born.Fork1.enabled && born.Fork2.enabled);
		// Play is set on Fork1 only once both forks have fired their event; a frame runs after
		// each event before the check.
		forks[0].CallEvent();
		Engine.Step(1 / 30f);
		Assert.False(born.Fork1.GetBool("Play"));
		forks[1].CallEvent();
		Engine.Step(1 / 30f);
		Assert.True(born.Fork1.GetBool("Play") && born.Fork2.GetBool("Play"));
		forks[0].ChangeImageToCut2();
		Assert.True(Scene.Shown("Cut2"));
		forks[1].ChangeImageToCut3();
		Assert.True(Scene.Shown("Cut3") && Scene.Shown("Foot"));
		forks[1].NextButtonEnabled();
		Assert.True(Scene.Shown("NextButton"));

		born.NextButton();
		Scene.AssertSwitched(level, born.NextLevelUI);
	}

	/// <summary>
	/// Builds a fork whose animator starts disabled and whose position tween ends at (3,0,0), the
	/// spot the cotton stage asserts.
	/// </summary>
	static Fork Fork (string name, GameObject level) {
		GameObject fork = Scene.Object(name, level, typeof(Animator), typeof(TweenPosition), typeof(Fork));
		fork.GetComponent<Animator>().enabled = false;
		fork.GetComponent<TweenPosition>().to = new Vector3(3, 0, 0);
		return fork.GetComponent<Fork>();
	}
}
