using UnityEngine;
using Xunit;

public class HappyFamilyTests {
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void TheEndScreenCelebratesAndShowsAds (int mommy) {
		Scene.New();
		HelperClass.Mommy = mommy;
		GameObject level = Scene.Panel("HappyFamilyUI");
		HappFamilyScene end = Scene.Add<HappFamilyScene>("HappyFamily", level);
		end.Background = Scene.Add<UISprite>("Background", level);
		end.FireWorks = Scene.Add<ParticleEmitter>("FireworksParticles", level);
		Assert.Contains("Chartboost: interstitial shown", Scene.Printed(() => level.SetActive(true)));
		Assert.True(end.FireWorks.emit);
		Assert.Equal("Brown Hair End Screen", end.Background.spriteName);
		Assert.Contains("Unity Ads", Scene.Printed(() => Engine.Step(1 / 30f)));
	}
}
