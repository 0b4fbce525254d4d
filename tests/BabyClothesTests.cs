/*
 * Tests the clothes level: a colour sets the sprite of the garment chosen last and leaves the
 * other garment as it was, and a colour with no garment chosen changes nothing. Field initialisers
 * start a new scene for each test.
 */
using UnityEngine;
using Xunit;

public class BabyClothesTests {
	AudioSource fireworks = Scene.New();
	BabyClothes clothes = Scene.Add<BabyClothes>("BabyClothes");

	public BabyClothesTests () {
		// A static, reset here so that a choice made in one test does not carry over into the
		// next.
		HelperClass.ShirtOrPamper = 0;
		clothes.TShirt = Scene.Add<UISprite>("TShirt");
		clothes.TShirt.enabled = false;
		clothes.Pamper = Scene.Add<UISprite>("Pamper");
	}

	[Fact]
	public void AColourDressesTheChosenGarment () {
		clothes.ShirtEnableButton();
		clothes.RedColor();
		Assert.True(clothes.TShirt.enabled);
		Assert.Equal("Red-Shirt_03", clothes.TShirt.spriteName);
		clothes.PamperEnableButton();
		clothes.GreenColor();
		Assert.Equal("Pamper-Green_03", clothes.Pamper.spriteName);
		Assert.Equal("Red-Shirt_03", clothes.TShirt.spriteName);

		clothes.ThisLevelUI = Scene.Object("BabyClothesUI");
		clothes.NextLevelUI = Scene.Panel("HappyFamilyUI");
		clothes.NextButton();
		Scene.AssertSwitched(clothes.ThisLevelUI, clothes.NextLevelUI);
	}

	[Fact]
	public void AColourBeforeAGarmentChangesNothing () {
		clothes.BlueColor();
		Assert.Null(clothes.TShirt.spriteName);
		Assert.Null(clothes.Pamper.spriteName);
		Assert.False(fireworks.isPlaying);
	}
}
