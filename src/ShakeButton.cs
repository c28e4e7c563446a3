using UnityEngine;

/// <summary>
/// On ButtonShake: a click starts a round (GameState 1).
/// </summary>
public class ShakeButton : MonoBehaviour
{
	private void OnClick()
	{
		GameManager.reference.GameState = 1;
	}
}
