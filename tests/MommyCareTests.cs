/*
 * Feeds the mother every fruit in order, once for each mother number. For each fruit it builds a
 * button with an animator and a draggable sprite, then presses the button, drags the sprite and
 * touches the lips. Each fruit adds 0.2 health and unlocks the next button. After the fifth, the
 * next button shows, the fireworks start between 0.9 and 1.1 s and stop by 2.1 s, and the last
 * fruit is expected to be emptied and to sit at y 2, the lips' height.
 */
using UnityEngine;
using Xunit;

public class MommyCareTests {
	static readonly string[] fruits = { "Apple", "Strawberry", "Orange", "Banana", "Cherry" };

	[Theory]
	[InlineData(1, "Brunette-Woman-Screen1")]
	[InlineData(2, "Blonde-Woman-Screen1")]
	public void FeedingEachFruitFillsHealthAndUnlocksTheNext (int mommy, string background) {
		Scene.New();
		HelperClass.Mommy = mommy;
		GameObject level = Scene.Panel("MommyCareUI");
		MommyCareScene care = Scene.Add<MommyCareScene>("MommyCare", level);
		care.Background = Scene.Add<UISprite>("Background", level);
		care.HealthForegroundFilling = Scene.Add<UISprite>("HealthForeground", level);
		care.HealthForegroundFilling.fillAmount = 0;
		care.ThisLevelUI = level;
		care.NextLevelUI = Scene.Panel("MommyCheckUpUI");
		care.NextButton = Scene.Object("NextButton", level);
		care.NextButton.SetActive(false);
		ParticleEmitter particles = Scene.Add<ParticleEmitter>("FireworksParticles", level);
		BoxCollider lips = Scene.Add<BoxCollider>("LipsTrigger", level);
		lips.transform.position = new Vector3(1, 2, 0);
		UIButton[] buttons = new UIButton[fruits.Length];
		FuritToLipsTrigger[] eaten = new FuritToLipsTrigger[fruits.Length];
		for (int i = 0; i < fruits.Length; i++) {
			GameObject button = Scene.Object(fruits[i] + "Button", level, typeof(UIButton), typeof(Animator));
			// Script fields are set by name: for Apple, "Apple" gets the animator, "AppleButton"
			// the UIButton and "AppleSprite" the tween.
			Scene.Set(care, fruits[i], button.GetComponent<Animator>());
			buttons[i] = button.GetComponent<UIButton>();
			Scene.Set(care, fruits[i] + "Button", buttons[i]);
			GameObject sprite = Scene.Object(fruits[i] + "Sprite", level, typeof(TweenPosition), typeof(UISprite),
				typeof(UICursor), typeof(BoxCollider), typeof(FuritToLipsTrigger));
			Scene.Set(care, fruits[i] + "Sprite", sprite.GetComponent<TweenPosition>());
			eaten[i] = sprite.GetComponent<FuritToLipsTrigger>();
			eaten[i].ApplePositionNearLips = lips.transform;
			eaten[i].fireworks = particles;
		}
		level.SetActive(true);
		Engine.Step(1 / 30f);
		Assert.Equal(background, care.Background.spriteName);
		// Only the apple starts unlocked.
		Assert.True(care.AppleButton.isEnabled && care.Apple.enabled);
		Assert.False(care.StrawberryButton.isEnabled || care.Strawberry.enabled || care.CherryButton.isEnabled);

		for (int i = 0; i < fruits.Length; i++) {
			Scene.Call(care, "On" + fruits[i] + "ButtonPress");
			Scene.Call(care, "On" + fruits[i] + "SpriteDrag");
			Scene.Contact(eaten[i], lips);
			// Health after fruit i is 0.2 × (i + 1), checked to four decimals; after the third
			// fruit (i = 2) it is 0.6.
			Assert.Equal(0.2f * (i + 1), care.HealthForegroundFilling.fillAmount, 4);
			if (i < 4) Assert.True(buttons[i + 1].isEnabled);
		}
		Assert.True(care.NextButton.activeInHierarchy);
		Scene.Run(0.9f);
		Assert.False(particles.emit);
		Scene.Run(0.2f);
		Assert.True(particles.emit);
		Scene.Run(1);
		Assert.False(particles.emit);
		Scene.Run(2);
		Assert.Equal(0, eaten[4].GetComponent<UISprite>().fillAmount);
		Assert.Equal(2f, eaten[4].transform.position.y, 3);

		care.Next();
		Scene.AssertSwitched(level, care.NextLevelUI);
	}
}
