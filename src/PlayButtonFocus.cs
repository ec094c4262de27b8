/*
 * Moves gamepad hover focus onto this object on every return to the default menu.
 */
using UnityEngine;

public class PlayButtonFocus : MonoBehaviour
{
	private void OnEnable()
	{
		MainMenuGuiManager.OnBackToDefault +=  Focus;
	}

	private void OnDisable()
	{
		MainMenuGuiManager.OnBackToDefault -=  Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
