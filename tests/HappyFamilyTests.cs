/*
 * Checks the end screen for each mother: activating its panel shows a Chartboost interstitial,
 * starts the fireworks and sets the background, and the first frame after that shows a Unity Ads
 * video.
 */
using UnityEngine;
using Xunit;

public class HappyFamilyTests {
	[Theory]
	[InlineData(1, "Brown Hair End Screen")]
	[InlineData(2, "Yellow Hair End Screen")]
	public void TheEndScreenCelebratesAndShowsAds (int mommy, string background) {
		Scene.New();
		HelperClass.Mommy = mommy;
		GameObject level = Scene.Panel("HappyFamilyUI");
		HappFamilyScene end = Scene.Add<HappFamilyScene>("HappyFamily", level);
		end.Background = Scene.Add<UISprite>("Background", level);
		end.FireWorks = Scene.Add<ParticleEmitter>("FireworksParticles", level);
		Assert.Contains("Chartboost: interstitial shown", Scene.Printed(() => level.SetActive(true)));
		Assert.True(end.FireWorks.emit);
		Assert.Equal(background, end.Background.spriteName);
		Assert.Contains("Unity Ads", Scene.Printed(() => Engine.Step(1 / 30f)));
	}
}
