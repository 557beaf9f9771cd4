using System;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void ChosenLevelTakesItsEntryAndSpawnPlacesAPrefab()
	{
		MenuTests.Run("Map", "wait:0.5", "tap:3");
		Assert.Equal("Level3", Application.loadedLevelName);
		ambiance look = GameObject.Find("ambiance").GetComponent<ambiance>();
		Assert.Equal(look.collight[2], look.light.color);
		Assert.Equal(look.colfog[2], RenderSettings.fogColor);
		Assert.Equal(look.colambiance[2], RenderSettings.ambientLight);

		Transform spawn = GameObject.Find("spawn").transform;
		GameObject placed = Engine.scene.Find(g => g.transform != spawn && g.transform.position.Equals(spawn.position));
		Assert.Contains(placed.name, new[] { "0", "1", "2" });
	}

	[Fact]
	public void RandomLevelTakesAllThreeColoursFromOneEntry()
	{
		MenuTests.Run("CarSelect", "wait:1.2", "tap:Start");
		Assert.Equal("level", Application.loadedLevelName);
		ambiance look = GameObject.Find("ambiance").GetComponent<ambiance>();
		int entry = Array.IndexOf(look.collight, look.light.color);
		Assert.InRange(entry, 0, 29);
		Assert.Equal(look.colfog[entry], RenderSettings.fogColor);
		Assert.Equal(look.colambiance[entry], RenderSettings.ambientLight);
	}
}
