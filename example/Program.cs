// The start: does the host's part that Unity's scene would. It builds the main menu and, as its
// Level1UI, the greeting screen, presses Play and runs about 10 s of frames, printing the greeting
// once a second.
using System;
using System.Linq;
using UnityEngine;

class Program {
	static readonly string[] lines = { "hiThere", "PinkabooHospital", "GoodTime", "ClickNextButton" };

	static void Main () {
		UI ui = new GameObject("UI Root").AddComponent<UI>();
		ui.mainMenuUI = new GameObject("MainMenuUI");
		ui.Level1UI = new GameObject("Level1UI");
		ui.Level1UI.SetActive(false);
		new GameObject("Fireworks").AddComponent<AudioSource>();
		new GameObject("QuitPanel").AddComponent<TweenScale>();
		UISprite[] sprites = lines.Select(line => Child(line, ui.Level1UI).AddComponent<UISprite>()).ToArray();
		foreach (UISprite sprite in sprites) sprite.fillAmount = 0;
		WelcomeToHospital welcome = Child("Welcome", ui.Level1UI).AddComponent<WelcomeToHospital>();
		welcome.ThisLevelUI = ui.Level1UI;
		welcome.NextButton1 = Child("NextButton1", ui.Level1UI);
		welcome.NextButton1.SetActive(false);

		ui.Play();
		for (int frame = 1; frame <= 300; frame++) {
			Engine.Step(1 / 30f);
			if (frame % 30 == 0) {
				string fills = string.Join("  ", sprites.Select(s => $"{s.name} {s.fillAmount:0.00}"));
				Console.WriteLine($"{frame / 30,2} s  {fills}  next button {(welcome.NextButton1.activeInHierarchy ? "shown" : "hidden")}");
			}
		}
	}

	static GameObject Child (string name, GameObject parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
