using UnityEngine;

/// <summary>
/// On ButtonOpen: a click reveals the dice (GameState 4).
/// </summary>
public class OpenButton : MonoBehaviour
{
	private void OnClick()
	{
		GameManager.reference.GameState = 4;
	}
}
