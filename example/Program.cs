/*
 * Builds a console-driven scene around GameManager and plays it from typed commands. Scene creates
 * every object through Make, which keeps it in a list, so Send can deliver Awake, Start and Update
 * to each component in creation order. GameManager's record sprites and labels are assigned by
 * field name through reflection. Main turns each line into a click or an Escape release, then runs
 * 120 frames and prints the manager's visible state, stopping once Application.quitting has fired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's scene: lays out the objects, wires GameManager's fields
/// as the inspector would, sends Awake and Start, and runs frames.
/// </summary>
public class Scene
{
	public GameManager Manager;
	public GameObject ButtonShake;
	public GameObject ButtonOpen;
	public GameObject NineKe;
	/// <summary>
	/// Index [row, die] maps to field record{row+1}{die+1}, so [5, 2] is record63.
	/// </summary>
	public UISprite[,] Record = new UISprite[6, 3];
	public UILabel[] RecordLabel = new UILabel[6];
	private List<GameObject> objects = new List<GameObject>();

	public Scene()
	{
		// GameAds sits before GameManager on the same object, so in each Send pass GameAds
		// receives its message first.
		GameObject main = Make("GameManager");
		main.AddComponent<GameAds>();
		Manager = main.AddComponent<GameManager>();
		Manager.PanelKatip = Make("PanelKatip");
		Manager.Katip = Make("Katip");
		Manager.ButtonShake = ButtonShake = Make("ButtonShake");
		ButtonShake.AddComponent<ShakeButton>();
		Manager.ButtonOpen = ButtonOpen = Make("ButtonOpen");
		ButtonOpen.AddComponent<OpenButton>();
		// Hidden before Awake is sent: SendMessage skips inactive objects, so OpenButton gets no
		// Awake or Start, and Click refuses it until it is shown.
		ButtonOpen.SetActive(false);
		NineKe = Make("NineKeAds");
		NineKe.AddComponent<NineKeAds>();
		Manager.LabelDetail1 = Make("LabelDetail1").AddComponent<UILabel>();
		Manager.LabelDetail2 = Make("LabelDetail2").AddComponent<UILabel>();
		Manager.Toa1 = Make("Toa1").AddComponent<UISprite>();
		Manager.Toa2 = Make("Toa2").AddComponent<UISprite>();
		Manager.Toa3 = Make("Toa3").AddComponent<UISprite>();
		for (int row = 0; row < 6; row++)
		{
			for (int die = 0; die < 3; die++)
			{
				string name = "record" + (row + 1) + (die + 1);
				Record[row, die] = Make(name).AddComponent<UISprite>();
				// GetField sees only public fields; if a name is missing it returns null and
				// SetValue throws, failing the constructor.
				typeof(GameManager).GetField(name).SetValue(Manager, Record[row, die]);
			}
			string label = "recordlb" + (row + 1);
			RecordLabel[row] = Make(label).AddComponent<UILabel>();
			typeof(GameManager).GetField(label).SetValue(Manager, RecordLabel[row]);
		}
		// Set before Awake and Start are sent, as inspector values would be.
		Manager.ThaiWord = new string[] { "", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "สูง", "ต่ำ", "สิบเอ็ด" };
		// Every object gets Awake before any object gets Start.
		Send("Awake");
		Send("Start");
	}

	private GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		// List order is the order in which Send visits objects.
		objects.Add(go);
		return go;
	}

	private void Send(string methodName)
	{
		foreach (GameObject go in objects)
			go.SendMessage(methodName);
	}

	/// <summary>
	/// One frame of 1/60 s: Update, then the released key is let go of.
	/// </summary>
	public void Frame()
	{
		// Advanced before Update, so the first frame sees Time.time of about 0.0167.
		Time.time += 1f / 60f;
		Send("Update");
		// A key set between frames is seen by exactly one frame's GetKeyUp.
		Input.keyUp = KeyCode.None;
	}

	public void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
			Frame();
	}

	/// <summary>
	/// Clicks the object as NGUI does. A hidden one gets nothing, and false is returned.
	/// </summary>
	public bool Click(GameObject go)
	{
		if (!go.activeSelf)
			return false;
		go.SendMessage("OnClick");
		return true;
	}
}

public static class Program
{
	public static void Main()
	{
		Scene scene = new Scene();
		bool quit = false;
		Application.quitting += () => quit = true;
		Print(scene);
		string line;
		// ReadLine returns null at end of input, which ends the loop.
		while ((line = Console.ReadLine()) != null)
		{
			GameObject target = null;
			switch (line.Trim())
			{
			case "shake":
				target = scene.ButtonShake;
				break;
			case "open":
				target = scene.ButtonOpen;
				break;
			case "nineke":
				target = scene.NineKe;
				break;
			case "back":
				// No target; the first of the next 120 frames reads Escape.
				Input.keyUp = KeyCode.Escape;
				break;
			default:
				Console.WriteLine("commands: shake, open, nineke, back");
				// Unknown or empty input skips the frames and the print.
				continue;
			}
			if (target != null && !scene.Click(target))
				Console.WriteLine(target.name + " is not shown");
			// 120 frames are two seconds of Time.time.
			scene.Run(120);
			// Checked only after all 120 frames, so frames after Quit still run.
			if (quit)
			{
				Console.WriteLine("the app quit");
				return;
			}
			Print(scene);
		}
	}

	static void Print(Scene scene)
	{
		GameManager m = scene.Manager;
		Console.WriteLine("cover " + Shown(m.Katip) + ", Shake " + Shown(m.ButtonShake) + ", Open " + Shown(m.ButtonOpen));
		Console.WriteLine("dice: " + m.Toa1.spriteName + " " + m.Toa2.spriteName + " " + m.Toa3.spriteName);
		Console.WriteLine("LabelDetail1: " + m.LabelDetail1.text);
		Console.WriteLine("LabelDetail2: " + m.LabelDetail2.text);
		for (int row = 0; row < 6; row++)
			Console.WriteLine("row " + (row + 1) + ": " + scene.Record[row, 0].spriteName + " " + scene.Record[row, 1].spriteName + " " + scene.Record[row, 2].spriteName + " " + scene.RecordLabel[row].text);
	}

	static string Shown(GameObject go)
	{
		return go.activeSelf ? "shown" : "hidden";
	}
}
