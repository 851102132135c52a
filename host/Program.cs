using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: builds the boot objects and the lobby, then takes typed commands and prints what
/// each one changed on screen and in the log.
/// </summary>
public static class Program
{
	static int printedLog;
	/// <summary>Handlers that only the billing plugin or an offerwall calls, never a button.</summary>
	static readonly string[] StoreAnswers = { "Shop_Script.BuySuccess", "InApp_Listener.purchaseSucceeded", "Tapjoy_Script.GetGold", "Adpopcon_Script.GetGold" };

	public static void Main()
	{
		Boot.Start();
		Console.WriteLine("Commands: send OBJECT METHOD [INT] | click OBJECT | key escape | wait SECONDS | show [OBJECT] | quit");
		Dictionary<UILabel, string> before = Labels(null);
		PrintLog();
		Print(before, new Dictionary<UILabel, string>());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			before = Labels(null);
			string error = Run(words);
			if (error != null) Console.WriteLine(error);
			PrintLog();
			if (words[0] != "show") Print(Labels(null), before);
		}
	}

	/// <summary>One command; returns what was wrong with it, or null.</summary>
	public static string Run(string[] words)
	{
		switch (words[0])
		{
			case "send":
			case "click":
				if (words.Length < 2 || words[0] == "send" && words.Length < 3) return "usage: send OBJECT METHOD [INT] | click OBJECT";
				GameObject target = GameObject.Find(words[1]);
				if (target == null) return "no active object " + words[1];
				if (words[0] == "send" && target.GetComponents<Component>().Any(c => StoreAnswers.Contains(c.GetType().Name + "." + words[2]))) return "only the store or an offerwall sends " + words[2];
				if (words[0] == "click") target.SendMessage("OnClick");
				else if (words.Length > 3) target.SendMessage(words[2], int.Parse(words[3], CultureInfo.InvariantCulture));
				else target.SendMessage(words[2]);
				Step();
				return null;
			case "key":
				if (words.Length < 2 || words[1] != "escape") return "usage: key escape";
				Engine.PressKey(KeyCode.Escape);
				Step();
				return null;
			case "wait":
				float seconds;
				if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "usage: wait SECONDS";
				Engine.Run(seconds);
				return null;
			case "show":
				GameObject root = words.Length > 1 ? GameObject.Find(words[1]) : null;
				if (words.Length > 1 && root == null) return "no active object " + words[1];
				Show(root);
				return null;
		}
		return "unknown command " + words[0];
	}

	/// <summary>One frame; when it loaded a scene, one more, so the new scene has started before the
	/// next input as it has on a device.</summary>
	static void Step()
	{
		int loads = Engine.Log.Count(l => l.StartsWith("Loaded level "));
		Engine.Frame();
		if (Engine.Log.Count(l => l.StartsWith("Loaded level ")) > loads) Engine.Frame();
	}

	static void PrintLog()
	{
		for (; printedLog < Engine.Log.Count; printedLog++) Console.WriteLine("> " + Engine.Log[printedLog]);
		if (Engine.Log.Count < printedLog) printedLog = Engine.Log.Count;
	}

	/// <summary>The text of every active label, under root or in the whole scene.</summary>
	public static Dictionary<UILabel, string> Labels(GameObject root)
	{
		var labels = new Dictionary<UILabel, string>();
		foreach (UILabel label in Under<UILabel>(root))
			if (label.gameObject.activeInHierarchy) labels[label] = label.text;
		return labels;
	}

	static IEnumerable<T> Under<T>(GameObject root) where T : Component
	{
		if (root != null) return root.GetComponentsInChildren<T>();
		return Engine.Objects.Select(go => go.GetComponent<T>()).Where(c => c != null);
	}

	static void Print(Dictionary<UILabel, string> now, Dictionary<UILabel, string> before)
	{
		foreach (var pair in now)
		{
			string old;
			if (before.TryGetValue(pair.Key, out old) ? old != pair.Value : pair.Value != string.Empty) Console.WriteLine("  " + Path(pair.Key.transform) + ": " + pair.Value);
		}
	}

	static void Show(GameObject root)
	{
		foreach (var pair in Labels(root)) Console.WriteLine("  " + Path(pair.Key.transform) + ": " + pair.Value + Alpha(pair.Key));
		foreach (UISprite sprite in Under<UISprite>(root))
			if (sprite.gameObject.activeInHierarchy && (sprite.spriteName != string.Empty || sprite.alpha < 1f))
				Console.WriteLine("  " + Path(sprite.transform) + " [sprite " + sprite.spriteName + "]" + Alpha(sprite));
		foreach (TextMesh mesh in Under<TextMesh>(root))
			if (mesh.gameObject.activeInHierarchy) Console.WriteLine("  " + Path(mesh.transform) + " [text " + mesh.text + "]");
	}

	/// <summary>Dimmed widgets (a buy button short of money, an unowned tile) say so.</summary>
	static string Alpha(UIWidget widget)
	{
		return widget.alpha < 1f ? " [alpha " + widget.alpha.ToString(CultureInfo.InvariantCulture) + "]" : string.Empty;
	}

	public static string Path(Transform t)
	{
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}
}
