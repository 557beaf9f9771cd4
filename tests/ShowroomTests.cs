/*
 * Drives the Showroom scene with waits between taps: droite then buy should mark car 1 owned and
 * leave 400000 money, and gauche should show page 2.
 */
using UnityEngine;
using Xunit;

public class ShowroomTests
{
	[Fact]
	public void ArrowsStepTheShownCarBuyPaysForItAndStartLoadsLevel()
	{
		MenuTests.Run("Showroom", "wait:0.5", "tap:droite", "wait:0.5", "tap:buy");
		Assert.True(GameManager.me.car[1].igot);
		Assert.Equal(400000, GameManager.me.money);

		MenuTests.Run("Showroom", "wait:0.5", "tap:gauche");
		MenuCreatorCar creator = GameObject.Find("MenuCreatorCar").GetComponent<MenuCreatorCar>();
		Assert.Equal(2, creator.page);
		Assert.True(creator.gui.cars[2].activeSelf);
		Assert.False(creator.gui.cars[0].activeSelf);
		Game.Act("wait:0.5");
		// Starting is expected to show creator.txt and load the Level scene.
		Game.Act("tap:Start");
		Assert.True(creator.txt.activeSelf);
		Assert.Equal("Level", Application.loadedLevelName);
	}
}
