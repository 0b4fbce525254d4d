// Builds objects as the game's scene holds them and plays the host's part: frames, touches, the
// lines the stand-ins write.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene {
	/// <summary>
	/// A new, empty scene with the "Fireworks" sound that the screens' buttons play.
	/// </summary>
	public static AudioSource New () {
		Engine.Clear();
		return Add<AudioSource>("Fireworks");
	}

	/// <summary>
	/// An object with the given components, under parent if one is given.
	/// </summary>
	public static GameObject Object (string name, GameObject parent = null, params Type[] components) {
		GameObject o = new GameObject(name);
		if (parent) o.transform.parent = parent.transform;
		foreach (Type t in components) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(o, null);
		return o;
	}

	public static T Add<T> (string name, GameObject parent = null) where T : Component, new() {
		return Object(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// An inactive panel: its scripts wake when it is switched on, after their fields are set.
	/// </summary>
	public static GameObject Panel (string name) {
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		return panel;
	}

	/// <summary>
	/// Sets a script's public field by name, as the scene's wiring does.
	/// </summary>
	public static void Set (object script, string field, object value) {
		script.GetType().GetField(field).SetValue(script, value);
	}

	public static void Call (object script, string method) {
		script.GetType().GetMethod(method).Invoke(script, null);
	}

	public static void Run (float seconds, float frame = 1 / 30f) {
		for (int i = 0; i < Math.Round(seconds / frame); i++) Engine.Step(frame);
	}

	/// <summary>
	/// NGUI sends a press or drag only to an object whose collider is on.
	/// </summary>
	public static void Touch (Component target, Action handler) {
		if (target.GetComponent<Collider>().enabled) handler();
	}

	public static void Contact (Component a, Component b) {
		a.gameObject.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
	}

	public static string Printed (Action action) {
		TextWriter was = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		}
		finally {
			Console.SetOut(was);
		}
		return printed.ToString();
	}

	public static bool Shown (string name) {
		return GameObject.Find(name).GetComponent<UISprite>().enabled;
	}

	public static void AssertSwitched (GameObject thisLevel, GameObject nextLevel) {
		Assert.False(thisLevel.activeInHierarchy);
		Assert.True(nextLevel.activeInHierarchy);
	}
}
