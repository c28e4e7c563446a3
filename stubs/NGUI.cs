// Stand-in for the NGUI toolkit, which can't be had here: only the members that src/ and the
// example call. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;

	// Nothing to redraw here.
	public void MarkAsChanged()
	{
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}
