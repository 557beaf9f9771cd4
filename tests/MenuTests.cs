/*
 * Drives scenes through scripted taps and waits, then checks the loaded level, GameManager.me
 * fields and named scene objects. Each Run call opens the scene again before replaying its
 * actions.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	/// <summary>
	/// Opens the scene, then applies each action in order; ShowroomTests reuses it.
	/// </summary>
	internal static void Run(string scene, params string[] actions)
	{
		Game.Open(scene);
		foreach (string action in actions) Game.Act(action);
	}

	[Fact]
	public void MainMenuWaitsThenStartsMatchfinalAndShowsMulti()
	{
		// A tap before any wait is expected to change neither the level nor chart.
		Run("Menu", "tap:start");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(GameManager.me.chart);

		Game.Act("wait:0.1");
		Game.Act("tap:blue");
		Assert.NotNull(GameObject.Find("multimenu"));
		Assert.Null(GameObject.Find("solo"));
		Game.Act("tap:start");
		Assert.Equal("CarSelect", Application.loadedLevelName);
		Assert.True(GameManager.me.chart);

		Run("Menu", "wait:0.1");
		GameManager m = GameManager.me;
		// Setting inlevel to 5 first lets the asserts show that matchfinal resets it to 0.
		m.inlevel = 5;
		Game.Act("tap:matchfinal");
		Assert.Empty(m.seize);
		Assert.Empty(m.huit);
		Assert.Empty(m.quatre);
		Assert.Empty(m.demi);
		Assert.Equal(1, m.coupe);
		Assert.Equal(0, m.inlevel);
		Assert.Equal("Select", Application.loadedLevelName);
	}

	[Fact]
	public void PromoShowsTheFetchedPictureAndKeepsItsOwnOnAnError()
	{
		string file = Path.GetTempFileName();
		byte[] picture = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
		File.WriteAllBytes(file, picture);
		// The temp file's URI goes into PROMO_URL, so the menu fetches the bytes just written.
		Environment.SetEnvironmentVariable("PROMO_URL", new Uri(file).AbsoluteUri);
		Run("Menu", "wait:0.1");
		Assert.Equal(picture, GameObject.Find("promo").renderer.sharedMaterial.mainTexture.bytes);

		// With the file gone the fetch fails, and the promo keeps its own texture.
		File.Delete(file);
		Run("Menu", "wait:0.1");
		Assert.Equal("promo", GameObject.Find("promo").renderer.sharedMaterial.mainTexture.name);
		// Clearing the variable keeps later tests from fetching the deleted file.
		Environment.SetEnvironmentVariable("PROMO_URL", null);
	}
}
