// Stand-in for EasyTouch: a touch picks the active object of a given name with an enabled
// Collider and sends On_TouchStart; a swipe sends On_SwipeEnd.
using UnityEngine;

public class Gesture
{
	public GameObject pickObject;
	public EasyTouch.SwipeType swipe;
}

public static class EasyTouch
{
	public enum SwipeType { None, Left, Right, Up, Down }

	public static void Touch(string name)
	{
		var gesture = new Gesture();
		foreach (GameObject g in Engine.scene)
		{
			Collider c = g.GetComponent<Collider>();
			if (g.name == name && g.activeInHierarchy && c != null && c.enabled)
			{
				gesture.pickObject = g;
				break;
			}
		}
		Engine.Send("On_TouchStart", gesture);
	}

	public static void Swipe(SwipeType swipe)
	{
		Engine.Send("On_SwipeEnd", new Gesture { swipe = swipe });
	}
}
