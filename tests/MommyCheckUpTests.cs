/*
 * Drives the mommy check-up screen through its tools. Build wires an inactive panel with every
 * field and trigger the scene script reads, then switches it on and steps one frame so the scripts
 * wake fully wired. Each test presses a tool's button, starts its drag, sends a trigger contact
 * and runs frames. It then asserts which buttons unlock, when fireworks emit and what is shown,
 * with tools unlocking in the chain tablets, injection, stethoscope, thermometer, ultrasound.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MommyCheckUpTests {
	MommyCheckUpScene checkUp;
	GameObject level;
	ParticleEmitter particles;
	BoxCollider lips, injectionPoint, heartBeat;
	MommyCheckUpTriggers tablets, injection, stethoscope, thermometer;

	/// <summary>
	/// The mommy number is set before the panel wakes; the test expects it to pick the background
	/// and ultrasound sprite names. Each button name given to Scene.Set must match a public field
	/// of MommyCheckUpScene exactly, since the lookup is by reflection.
	/// </summary>
	void Build (int mommy) {
		Scene.New();
		HelperClass.Mommy = mommy;
		level = Scene.Panel("MommyCheckUpUI");
		checkUp = Scene.Add<MommyCheckUpScene>("MommyCheckUp", level);
		checkUp.BackgroundMommy = Scene.Add<UISprite>("Background", level);
		checkUp.UltraSoundMommy = Scene.Add<UISprite>("UltraSoundMommy", level);
		foreach (string button in new[] { "TabletsButton", "InjectionButton", "StescopeButton", "ThermometerButton", "UltraSoundButton" }) {
			Scene.Set(checkUp, button, Scene.Object(button, level, typeof(UIButton), typeof(Animator)).GetComponent<UIButton>());
		}
		// The emitter must exist before the tools are built, because Tool hands this one emitter
		// to every trigger, so all four tools share one fireworks effect.
		particles = Scene.Add<ParticleEmitter>("FireworksParticles", level);
		tablets = Tool("RealTablets", "TabletSprite");
		injection = Tool("RealInjection", "InjectionSprite", typeof(TweenScale));
		stethoscope = Tool("RealStethScope", "StescopeSprite", typeof(TweenAlpha));
		thermometer = Tool("RealMercuryThermometer", "ThermometerSprite", typeof(TweenScale));
		lips = Scene.Add<BoxCollider>("LipsTrigger", level);
		injectionPoint = Scene.Object("InjectionPointTrigger", level, typeof(BoxCollider), typeof(UISprite)).GetComponent<BoxCollider>();
		heartBeat = Scene.Object("SmallHeartBeatForDetection", level, typeof(BoxCollider), typeof(UISprite)).GetComponent<BoxCollider>();
		foreach (string place in new[] { "Lip", "Injection", "Stesscope" }) Scene.Object("MommyCheckUp" + place + "PositionFireWorks", level);
		foreach (string scaled in new[] { "CroMachine", "ThermometerBar", "UltraSoundSystemPanel" }) {
			TweenScale tween = Scene.Add<TweenScale>(scaled, level);
			// These panels start at scale zero with their tween's from also zero, so a later scale
			// of one shows the tween ran.
			tween.transform.localScale = tween.from = new Vector3(0, 0, 0);
		}
		Scene.Add<UISprite>("ThermometerBarFill", level).fillAmount = 0;
		level.SetActive(true);
		Engine.Step(1 / 30f);
	}

	/// <summary>
	/// Builds a draggable tool with the extra components asked for, and gives its TweenPosition to
	/// the scene script field named by field. It then attaches a MommyCheckUpTriggers wired by name
	/// to four new position transforms and to the shared emitter.
	/// </summary>
	MommyCheckUpTriggers Tool (string name, string field, params Type[] more) {
		GameObject tool = Scene.Object(name, level, more.Concat(new[] { typeof(TweenPosition), typeof(UISprite), typeof(UICursor), typeof(BoxCollider) }).ToArray());
		Scene.Set(checkUp, field, tool.GetComponent<TweenPosition>());
		MommyCheckUpTriggers triggers = tool.AddComponent<MommyCheckUpTriggers>();
		foreach (string position in new[] { "PositionPoint", "InjectionPosition", "ScopePosition", "ThermometerPosition" }) {
			Scene.Set(triggers, position, Scene.Object(position, level).transform);
		}
		triggers.FireWorks = particles;
		return triggers;
	}

	[Theory]
	[InlineData(1, "Brunette-Woman-Screen", "Brown Haired Woman On Bed (Effect Edit)")]
	[InlineData(2, "Blonde-Woman-Screen", "Yellow Haired Woman On Bed (Effect Edit)")]
	public void EachToolOnItsTargetUnlocksTheNextTool (int mommy, string background, string ultraSound) {
		Build(mommy);
		Assert.Equal(background, checkUp.BackgroundMommy.spriteName);
		Assert.Equal(ultraSound, checkUp.UltraSoundMommy.spriteName);
		Assert.True(checkUp.TabletsButton.isEnabled);
		Assert.False(checkUp.InjectionButton.isEnabled || checkUp.StescopeButton.isEnabled
			|| checkUp.ThermometerButton.isEnabled || checkUp.UltraSoundButton.isEnabled);

		checkUp.TabletButtonOnPress();
		checkUp.TabletOnDrag();
		Scene.Contact(tablets, lips);
		// The unlock is expected between 1.9 and 2.1 seconds after contact: still off at 1.9, on
		// with fireworks at 2.1, and the emitter stops within the next second.
		Scene.Run(1.9f);
		Assert.False(checkUp.InjectionButton.isEnabled);
		Scene.Run(0.2f);
		Assert.True(checkUp.InjectionButton.isEnabled && particles.emit);
		Scene.Run(1);
		Assert.False(particles.emit);

		checkUp.InjectionButtonOnPress();
		checkUp.InjectionOnDrag();
		Scene.Contact(injection, injectionPoint);
		Scene.Run(2.1f);
		Assert.True(checkUp.StescopeButton.isEnabled);

		checkUp.StestscapeButtonOnPress();
		checkUp.StestscapeOnDrag();
		Scene.Contact(stethoscope, heartBeat);
		Scene.Run(2.1f);
		Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("CroMachine").transform.localScale);
		Assert.True(checkUp.ThermometerButton.isEnabled);

		checkUp.ThermometerButtonOnPress();
		checkUp.ThermometerOnDrag();
		// The thermometer uses the same lips trigger as the tablets; 3.4 seconds after contact the
		// thermometer bar is expected full.
		Scene.Contact(thermometer, lips);
		Scene.Run(2.1f);
		Assert.True(checkUp.UltraSoundButton.isEnabled);
		Scene.Run(1.3f);
		Assert.Equal(1, GameObject.Find("ThermometerBarFill").GetComponent<UISprite>().fillAmount);
	}

	[Fact]
	public void AToolOnAnotherToolsTargetDoesNothing () {
		Build(1);
		checkUp.TabletButtonOnPress();
		checkUp.TabletOnDrag();
		// Both tools touch the wrong target. Three seconds on, the injection is still locked and
		// the tablets keep their collider and cursor on, so neither contact counted.
		Scene.Contact(tablets, injectionPoint);
		Scene.Contact(injection, lips);
		Scene.Run(3);
		Assert.False(checkUp.InjectionButton.isEnabled);
		Assert.True(tablets.GetComponent<BoxCollider>().enabled && tablets.GetComponent<UICursor>().enabled);
	}

	[Fact]
	public void FiveSecondsOfScanningShowThePrinterAndPrintingShowsTheBaby () {
		Build(1);
		// The ultrasound parts are added after Build, and another frame is stepped once they are
		// wired. The scanner's sprite and collider start off, so only the press and drag can show
		// them.
		Scene.Object("UltraSoundButton2", level, typeof(UIButton), typeof(Animator));
		GameObject scanner = Scene.Object("Scanner", level, typeof(UISprite), typeof(BoxCollider), typeof(UICursor));
		UltraSoundTrigger ultraSound = scanner.AddComponent<UltraSoundTrigger>();
		ultraSound.PrinterButton = Scene.Object("PrinterButton", level);
		ultraSound.PrinterButton.SetActive(false);
		BoxCollider tummy = Scene.Add<BoxCollider>("WomenTummy", level);
		Scene.Object("PrintedImage", level, typeof(TweenPosition), typeof(UISprite));
		foreach (string sprite in new[] { "BabyInScanner", "BabyisHealthy", "NextButton" }) Scene.Add<UISprite>(sprite, level);
		foreach (string sprite in new[] { "Scanner", "BabyInScanner", "PrintedImage", "BabyisHealthy", "NextButton" }) {
			GameObject.Find(sprite).GetComponent<UISprite>().enabled = false;
		}
		scanner.GetComponent<BoxCollider>().enabled = false;
		Engine.Step(1 / 30f);

		checkUp.UltraSoundButton2OnPress();
		checkUp.ScannerOnDrag();
		Assert.True(Scene.Shown("Scanner") && scanner.GetComponent<BoxCollider>().enabled);
		Scene.Contact(ultraSound, tummy);
		Assert.True(Scene.Shown("BabyInScanner"));
		Scene.Run(3);
		// The exit message ends the first contact after three seconds, which is expected to hide
		// the baby image.
		scanner.SendMessage("OnTriggerExit", tummy);
		Assert.False(Scene.Shown("BabyInScanner"));
		Scene.Run(1);
		Scene.Contact(ultraSound, tummy);
		// The assertions expect scanning time to add up across contacts but not while away. 3 s
		// plus 1.9 s is 4.9 s and the printer stays off, while 3 s plus 2.1 s is 5.1 s and it
		// appears as the scanner hides; had the 1 s away counted, 5.9 s would already have shown
		// it.
		Scene.Run(1.9f);
		Assert.False(ultraSound.PrinterButton.activeInHierarchy);
		Scene.Run(0.2f);
		Assert.False(Scene.Shown("Scanner"));
		Assert.True(ultraSound.PrinterButton.activeInHierarchy);

		checkUp.PrinterButton();
		Assert.True(Scene.Shown("PrintedImage") && Scene.Shown("BabyisHealthy") && Scene.Shown("NextButton"));
	}
}
