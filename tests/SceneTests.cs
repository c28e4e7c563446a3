/*
 * Plays the game through Scene and checks what GameManager shows after clicks and frames: the
 * sleep setting, button visibility, the cover's shake, the dice, the labels, the six-row history,
 * the deal of rolls, the Escape quit and the store link. Each test builds its own Scene, but Time,
 * Input, Screen, Application and GameManager.reference are static. A test that depends on them
 * therefore sets them first or restores them. Round stands for one full shake-and-open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game played through the example's scene. One class, as the engine stand-in
/// is static.
/// </summary>
public class SceneTests
{
	/// <summary>
	/// Faces[n] is the word for face n; index 0 is unused.
	/// </summary>
	static readonly string[] Faces = { "", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก" };

	/// <summary>
	/// Console.Out is restored in finally even when an assertion inside the action throws.
	/// </summary>
	static string ConsoleOutput(Action action)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(before);
		}
		return output.ToString();
	}

	static int Face(UISprite sprite)
	{
		// Drops the first character and parses the rest; throws on a null name or a non-numeric
		// remainder.
		return int.Parse(sprite.spriteName.Substring(1));
	}

	static string[] Row(Scene scene, int row)
	{
		return new[] { scene.Record[row, 0].spriteName, scene.Record[row, 1].spriteName, scene.Record[row, 2].spriteName };
	}

	/// <summary>
	/// Asserting both clicks means a round fails if Open is not shown within 120 frames of Shake.
	/// </summary>
	static void Round(Scene scene)
	{
		Assert.True(scene.Click(scene.ButtonShake));
		scene.Run(120);
		Assert.True(scene.Click(scene.ButtonOpen));
		scene.Run(120);
	}

	[Fact]
	public void StartKeepsTheScreenOnAndShowsOnlyShake()
	{
		// Zeroed first so the assertion proves the new Scene set it.
		Screen.sleepTimeout = 0;
		Scene scene = new Scene();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(scene.ButtonShake.activeSelf);
		Assert.False(scene.ButtonOpen.activeSelf);
	}

	[Fact]
	public void ShakeShowsAnAdDrawsUnderTheCoverAndShakesTheCoverInYOnly()
	{
		Scene scene = new Scene();
		GameObject panel = scene.Manager.PanelKatip;
		panel.transform.position = new Vector3(1, 2, 3);
		scene.Frame();
		// Each frame the cover may move only in y and by at most 0.04, and at least one frame must
		// move it.
		string output = ConsoleOutput(() =>
		{
			Assert.True(scene.Click(scene.ButtonShake));
			bool moved = false;
			for (int i = 0; i < 120; i++)
			{
				scene.Frame();
				Vector3 p = panel.transform.position;
				Assert.Equal(1f, p.x);
				Assert.Equal(3f, p.z);
				Assert.InRange(p.y, 2f - 0.04f, 2f + 0.04f);
				moved |= p.y != 2f;
			}
			Assert.True(moved);
		});
		Assert.Single(output.Split('\n', StringSplitOptions.RemoveEmptyEntries), line => line.Contains("ad was shown"));
		// After 120 frames the cover is back where it started.
		Assert.Equal(new Vector3(1, 2, 3), panel.transform.position);
		Assert.Equal(3, scene.Manager.GameState);
		Assert.True(scene.Manager.Katip.activeSelf);
		Assert.Equal("", scene.Manager.LabelDetail1.text);
		Assert.Equal("", scene.Manager.LabelDetail2.text);
		Assert.InRange(Face(scene.Manager.Toa1), 1, 6);
		Assert.False(scene.ButtonShake.activeSelf);
		Assert.True(scene.ButtonOpen.activeSelf);
	}

	[Fact]
	public void OpenRevealsTheRollAndPushesItIntoTheHistory()
	{
		Scene scene = new Scene();
		GameManager m = scene.Manager;
		Round(scene);
		string[] first = { m.Toa1.spriteName, m.Toa2.spriteName, m.Toa3.spriteName };
		string tag = scene.RecordLabel[5].text;
		Assert.Equal(5, m.GameState);
		Assert.False(m.Katip.activeSelf);
		Assert.True(scene.ButtonShake.activeSelf);
		Assert.False(scene.ButtonOpen.activeSelf);
		// For faces 2, 5, 5 this is Faces[2] + "," + Faces[5] + "," + Faces[5].
		Assert.Equal(Faces[Face(m.Toa1)] + "," + Faces[Face(m.Toa2)] + "," + Faces[Face(m.Toa3)], m.LabelDetail2.text);
		// The newest roll lands in row index 5; row 4's label is still null after one round.
		Assert.Equal(first, Row(scene, 5));
		Assert.Null(scene.RecordLabel[4].text);

		Round(scene);
		Assert.Equal(new[] { m.Toa1.spriteName, m.Toa2.spriteName, m.Toa3.spriteName }, Row(scene, 5));
		// A second round shifts the previous roll and its label up one row.
		Assert.Equal(first, Row(scene, 4));
		Assert.Equal(tag, scene.RecordLabel[4].text);
	}

	[Fact]
	public void EachShuffleDeals151DifferentRollsLabelledByTheirSumThenReshuffles()
	{
		Scene scene = new Scene();
		GameManager m = scene.Manager;
		HashSet<string> rolls = new HashSet<string>();
		// 151 distinct rolls out of the 216 ordered triples of three dice.
		for (int i = 0; i < 151; i++)
		{
			Round(scene);
			int sum = Face(m.Toa1) + Face(m.Toa2) + Face(m.Toa3);
			// A sum of 10 expects the low word and "L", 11 expects "สิบเอ็ด" and "11", and 12
			// expects the high word and "H".
			Assert.Equal(sum < 11 ? "ต่ำ" : sum == 11 ? "สิบเอ็ด" : "สูง", m.LabelDetail1.text);
			Assert.Equal(sum < 11 ? "L" : sum == 11 ? "11" : "H", scene.RecordLabel[5].text);
			Assert.True(rolls.Add(m.Toa1.spriteName + m.Toa2.spriteName + m.Toa3.spriteName));
		}
		// Face would throw on the null name unless the 152nd round writes a face again.
		m.Toa1.spriteName = null;
		Round(scene);
		Assert.InRange(Face(m.Toa1), 1, 6);
	}

	[Fact]
	public void BackQuitsTheApp()
	{
		Scene scene = new Scene();
		bool quit = false;
		Action onQuit = () => quit = true;
		// Removed in finally because the static event would outlive the test.
		Application.quitting += onQuit;
		try
		{
			scene.Frame();
			Assert.False(quit);
			Input.keyUp = KeyCode.Escape;
			scene.Frame();
			Assert.True(quit);
		}
		finally
		{
			Application.quitting -= onQuit;
		}
	}

	[Fact]
	public void NineKeOpensTheStorePage()
	{
		Scene scene = new Scene();
		string output = ConsoleOutput(() => Assert.True(scene.Click(scene.NineKe)));
		Assert.Contains("market://details?id=com.melvenia.nineke", output);
	}

	[Fact]
	public void HiddenButtonsGetNoClick()
	{
		Scene scene = new Scene();
		Assert.False(scene.Click(scene.ButtonOpen));
		scene.Run(120);
		Assert.Equal(0, scene.Manager.GameState);
		Assert.True(scene.Click(scene.ButtonShake));
		scene.Run(120);
		// Shake is hidden after a shake, so the second click is refused and the state stays 3.
		Assert.False(scene.Click(scene.ButtonShake));
		scene.Run(120);
		Assert.Equal(3, scene.Manager.GameState);
	}

	[Fact]
	public void ShuffleReturnsTheSameArrayHoldingEachElementOnce()
	{
		int[] array = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
		// Same checks that the argument is returned; the sorted check proves it is still a
		// permutation of 0–9.
		Assert.Same(array, GameManager.Shuffle(array));
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, array.OrderBy(x => x));
	}
}
