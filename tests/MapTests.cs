using UnityEngine;
using Xunit;

public class MapTests
{
	[Fact]
	public void MapBuildsThirtyButtonsAndOnlyOpenLevelsLoad()
	{
		MenuTests.Run("Map", "wait:0.5");
		Transform map = GameObject.Find("Map").transform;
		for (int n = 1; n <= 30; n++) Assert.Equal(map, GameObject.Find(n.ToString()).transform.parent);
		Assert.Null(GameObject.Find("31"));
		Assert.Equal(new Vector3(-2, -0.5f, 0), GameObject.Find("7").transform.position);
		Assert.Equal(new Vector3(6, 1, 0), GameObject.Find("11").transform.position);
		Assert.Equal(new Vector3(16, 1, 0), GameObject.Find("21").transform.position);

		GameObject open = GameObject.Find("4"), locked = GameObject.Find("5");
		Assert.Equal("Level 4", GameObject.Find("4/txt_level").GetComponent<EasyFontTextMesh>().Text);
		Assert.Equal("1200", GameObject.Find("1/txt_score").GetComponent<EasyFontTextMesh>().Text);
		Assert.NotNull(GameObject.Find("1/obj"));
		Assert.Null(GameObject.Find("4/obj"));
		Assert.True(open.GetComponent<Collider>().enabled);
		Assert.Null(GameObject.Find("4/cadena"));
		Assert.False(locked.GetComponent<Collider>().enabled);
		Assert.NotNull(GameObject.Find("5/cadena"));

		Game.Act("tap:5");
		Assert.Equal("Map", Application.loadedLevelName);
		Game.Act("tap:4");
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.Equal(4, GameManager.me.inlevel);
	}

	[Fact]
	public void DroiteMovesTheCameraAPageAndSwipesStayInBounds()
	{
		MenuTests.Run("Map", "wait:0.5", "swipe:Right");
		MenuMap map = GameObject.Find("Camera").GetComponent<MenuMap>();
		Assert.Equal(0, map.page);
		Game.Act("tap:droite");
		Game.Act("wait:1.2");
		Assert.Equal(1, map.page);
		Assert.Equal(10, map.transform.position.x, 3);
		Assert.True(map.bt_gauche.activeSelf);
		Game.Act("swipe:Left");
		Game.Act("wait:1.6");
		Assert.Equal(2, map.page);
		Assert.Equal(20, map.transform.position.x, 3);
	}
}
