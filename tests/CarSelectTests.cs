using UnityEngine;
using Xunit;

public class CarSelectTests
{
	static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<EasyFontTextMesh>().Text;
	}

	[Fact]
	public void PageTurnShowsTheNextCarBuyOwnsItAndStartLoadsLevel()
	{
		MenuTests.Run("CarSelect", "wait:1.2");
		Assert.Null(GameObject.Find("groupselect/gauche"));
		Game.Act("tap:droite");
		GameManager m = GameManager.me;
		Assert.Equal("Sport", Label("name"));
		Assert.Equal("Speed :180", Label("speed"));
		Assert.Equal("Cost :20000", Label("cost"));
		Assert.Equal("sport", GameObject.Find("image3").renderer.sharedMaterial.mainTexture.name);
		Game.Act("wait:0.5");
		Game.Act("tap:buy");
		Assert.True(m.car[1].igot);
		Assert.Equal(480000, m.money);
		Game.Act("tap:Start");
		Assert.Equal(1, m.incar);
		Assert.Equal("level", Application.loadedLevelName);

		MenuTests.Run("CarSelect", "wait:1.2", "tap:BuyAll");
		Assert.True(GameManager.me.car.TrueForAll(car => car.igot));
		GameManager.me.multi = GameManager.me.iamserver = true;
		Game.Act("tap:Start");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsShowNumberAndStarsAndLoadParking()
	{
		MenuTests.Run("CarSelect", "wait:1.2");
		for (int n = 1; n <= 20; n++) Assert.Equal(n.ToString(), GameObject.Find(n + "/A_LevelText").GetComponent<TextMesh>().text);
		Assert.Null(GameObject.Find("1/Locked"));
		Assert.NotNull(GameObject.Find("1/Stars"));
		Assert.Null(GameObject.Find("3/Stars"));
		Game.Act("tap:3");
		Assert.Equal("parking2", Application.loadedLevelName);
		Assert.Equal(3, GameManager.me.inlevel);
	}

	[Fact]
	public void SelectBuyTakesTheGroupPriceAndStartLoadsItsLevel()
	{
		MenuTests.Run("Menu", "wait:0.2", "tap:matchfinal", "wait:1.2", "swipe:Left", "wait:0.5", "tap:buy");
		Assert.Equal("Select", Application.loadedLevelName);
		Assert.Equal(450000, GameManager.me.money);
		Assert.False(GameManager.me.car[1].igot);
		Game.Act("tap:Start");
		Assert.Equal("parking2", Application.loadedLevelName);
		Assert.Equal(2, GameManager.me.inlevel);
	}
}
