// Stand-in for EasyFontTextMesh: a text label that holds its Text.
public class EasyFontTextMesh : UnityEngine.MonoBehaviour
{
	public string Text;
}
