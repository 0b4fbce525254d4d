/*
 * Tests the baby check-up level. xUnit builds a new instance for each test, so the constructor
 * gives every test a new scene. It wires each tool through Part, passes each UIButton to a script
 * field by name, hides the sprites the script reveals later, activates the level and runs one
 * frame. The first test walks through every tool in order with timed runs. The second checks that
 * one forcep dragged twice does not count as both.
 */
using System;
using UnityEngine;
using Xunit;

public class BabyCheckUpTests {
	GameObject level;
	BabyCheckUp checkUp;
	BoxCollider forcep1, forcep2;

	public BabyCheckUpTests () {
		Scene.New();
		level = Scene.Panel("BabyCheckUpUI");
		checkUp = Scene.Add<BabyCheckUp>("BabyCheckUp", level);
		checkUp.ThisLevelUI = level;
		checkUp.NextLevelUI = Scene.Panel("BabyClothesUI");
		// The forceps' colliders are kept so that Scene.Touch can target them.
		forcep1 = Part("Forcep1", "Forcep1", typeof(TweenScale), typeof(Animator), typeof(UIButton), typeof(BoxCollider)).GetComponent<BoxCollider>();
		forcep2 = Part("Forcep2", "Forcep2", typeof(TweenScale), typeof(Animator), typeof(UIButton), typeof(BoxCollider)).GetComponent<BoxCollider>();
		Part("CeasorSprite", "CeasorSprite", typeof(UISprite), typeof(TweenScale), typeof(Animator), typeof(BoxCollider), typeof(AnimationEventScript));
		Part("bandageSprite", "BandageSprite", typeof(Animator), typeof(BoxCollider));
		TriggerEnter injection = Part("InjectionSprite", "InjectionSprite", typeof(UICursor), typeof(TweenScale), typeof(BoxCollider), typeof(TriggerEnter)).GetComponent<TriggerEnter>();
		Part("TowelSprite", "TowelSprite", typeof(UICursor), typeof(BoxCollider), typeof(TweenScale));
		// In each pair, the first string names the button object and the second names the script
		// field that receives its UIButton.
		foreach (string[] button in new[] { new[] { "ForcepButton", "ForcepRealButton" }, new[] { "CeasorButton", "Ceasor" },
			new[] { "bandage", "Bandage" }, new[] { "InjectionButton", "Injection" }, new[] { "Towel", "Cotton" }, new[] { "CheckUp", "checkup" } }) {
			Scene.Set(checkUp, button[1], Scene.Add<UIButton>(button[0], level));
		}
		injection.parentObject = injection.transform;
		injection.InjectionSpot = Scene.Object("InjectionSpot", level, typeof(UISprite), typeof(BoxCollider)).transform;
		injection.InjectionSpot.position = new Vector3(1, 1, 0);
		Scene.Object("BabyMain", level, typeof(BoxCollider), typeof(WashingBabyTrigger));
		Scene.Add<UIPanel>("BabyMainPanel", level);
		Scene.Add<TweenPosition>("StethoScope", level).to = new Vector3(0, 1, 0);
		checkUp.HappyBaby = Scene.Object("BabyHappy", level, typeof(UISprite), typeof(TweenAlpha)).GetComponent<UISprite>();
		checkUp.HappyBaby.GetComponent<TweenAlpha>().from = 0;
		Scene.Object("Baby", level, typeof(UISprite), typeof(TweenAlpha)).GetComponent<TweenAlpha>().to = 0;
		Heart heart = Scene.Object("Heart", level, typeof(UISprite), typeof(Animator), typeof(Heart)).GetComponent<Heart>();
		heart.NextButton = Scene.Add<UISprite>("NextButton", level);
		Scene.Add<TweenPosition>("Umbilical", level).to = new Vector3(0, -1, 0);
		// These four start with their sprite disabled, so Scene.Shown later tells whether the
		// script revealed them.
		foreach (Component hidden in new Component[] { injection.InjectionSpot, heart, heart.NextButton, Scene.Add<UISprite>("BloodDrop", level) }) {
			hidden.GetComponent<UISprite>().enabled = false;
		}
		heart.GetComponent<Animator>().enabled = false;
		level.SetActive(true);
		Engine.Step(1 / 30f);
	}

	/// <summary>
	/// Adds a TweenPosition ending at (2,0,0) to a new object carrying the given components, and
	/// gives the tween to the script field named `field`.
	/// </summary>
	GameObject Part (string name, string field, params Type[] more) {
		TweenPosition tween = Scene.Object(name, level, more).AddComponent<TweenPosition>();
		tween.to = new Vector3(2, 0, 0);
		Scene.Set(checkUp, field, tween);
		return tween.gameObject;
	}

	[Fact]
	public void ForcepsScissorsBandageInjectionTowelAndCheckUpTreatTheBaby () {
		checkUp.ForcepButton();
		Scene.Run(1);
		Assert.Equal(new Vector3(2, 0, 0), checkUp.Forcep1.transform.position);
		Assert.Equal(new Vector3(2, 0, 0), checkUp.Forcep2.transform.position);
		// Each forcep is touched with its own drag handler; the scissors button is expected to
		// unlock only after both.
		Scene.Touch(forcep1, checkUp.Forcep1OnDrag);
		Scene.Touch(forcep2, checkUp.Forcep2OnDrag);
		Assert.True(checkUp.Ceasor.isEnabled);

		checkUp.CeasorButton();
		checkUp.CeasorOnDrag();
		UISprite scissors = checkUp.CeasorSprite.GetComponent<UISprite>();
		// The animation event closes the scissors. They are expected to stay closed at 0.4 s and
		// be open by 0.6 s, when the blood drop shows and the bandage unlocks.
		checkUp.CeasorSprite.GetComponent<AnimationEventScript>().EventOnCeasorAnimation();
		Assert.Equal("Scissors Closed", scissors.spriteName);
		Scene.Run(0.4f);
		Assert.Equal("Scissors Closed", scissors.spriteName);
		Scene.Run(0.2f);
		Assert.Equal("Scissors Open", scissors.spriteName);
		Assert.True(Scene.Shown("BloodDrop") && checkUp.Bandage.isEnabled);
		Scene.Run(1);
		Assert.Equal(new Vector3(0, -1, 0), GameObject.Find("Umbilical").transform.position);

		checkUp.BandageButtonPress();
		checkUp.BandageOnDrag();
		Assert.True(checkUp.Injection.isEnabled);
		checkUp.InjectionButtonPress();
		Assert.True(Scene.Shown("InjectionSpot"));
		checkUp.InjectionOnDrag();
		// Touching the spot with the injection is expected to disable its cursor and enable the
		// towel's button (the Cotton field) at once.
		Scene.Contact(checkUp.InjectionSprite, GameObject.Find("InjectionSpot").transform);
		Assert.False(checkUp.InjectionSprite.GetComponent<UICursor>().enabled);
		Assert.True(checkUp.Cotton.isEnabled);
		Scene.Run(2);
		// After 2 s the injection is expected to sit between 0.5 and 1 in y, and the bandage
		// button to be disabled again.
		Assert.InRange(checkUp.InjectionSprite.transform.position.y, 0.5f, 1f);
		Assert.False(checkUp.Bandage.isEnabled);

		checkUp.TowelButtonPress();
		checkUp.TowelOnDrag();
		// Once the towel touches the baby, the panel is expected at alpha 0.5 (to two decimals)
		// after 2.5 s and at 0 after 5.1 s, and then the check-up button unlocks.
		Scene.Contact(GameObject.Find("BabyMain").transform, checkUp.TowelSprite);
		Scene.Run(2.5f);
		Assert.Equal(0.5f, GameObject.Find("BabyMainPanel").GetComponent<UIPanel>().alpha, 2);
		Scene.Run(2.6f);
		Assert.Equal(0, GameObject.Find("BabyMainPanel").GetComponent<UIPanel>().alpha);
		Assert.True(checkUp.checkup.isEnabled);

		checkUp.CheckUpButtonPress();
		// The heart is expected to stay hidden at 0.9 s and to be shown, with its animator on, by
		// 1.1 s.
		Scene.Run(0.9f);
		Assert.False(Scene.Shown("Heart"));
		Scene.Run(0.2f);
		Assert.True(Scene.Shown("Heart") && GameObject.Find("Heart").GetComponent<Animator>().enabled);
		Scene.Run(1);
		// At 2.1 s the happy baby has faded fully in from 0, while the plain baby is still partway
		// through fading out.
		Assert.Equal(1, checkUp.HappyBaby.alpha);
		Assert.InRange(GameObject.Find("Baby").GetComponent<UISprite>().alpha, 0.8f, 0.99f);
		// At 4.9 s the check-up button is still enabled and the stethoscope sits at its `to`. By
		// 6.2 s the button is disabled and the stethoscope is back at the origin.
		Scene.Run(2.8f);
		Assert.True(checkUp.checkup.isEnabled);
		Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("StethoScope").transform.position);
		Scene.Run(1.3f);
		Assert.False(checkUp.checkup.isEnabled);
		Assert.Equal(new Vector3(0, 0, 0), GameObject.Find("StethoScope").transform.position);

		// Called directly, as the heart's animation event would.
		GameObject.Find("Heart").GetComponent<Heart>().NextButtonEnabled();
		Assert.True(Scene.Shown("NextButton"));
		checkUp.NextButton();
		Scene.AssertSwitched(level, checkUp.NextLevelUI);
	}

	[Fact]
	public void OneForcepDraggedTwiceDoesNotUnlockTheScissors () {
		checkUp.ForcepButton();
		Scene.Touch(forcep1, checkUp.Forcep1OnDrag);
		Scene.Touch(forcep1, checkUp.Forcep1OnDrag);
		Assert.False(checkUp.Ceasor.isEnabled);
	}
}
