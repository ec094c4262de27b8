/*
 * Moves gamepad hover focus onto this object when the play button is pressed and on return to
 * world selection.
 */
using UnityEngine;

public class World_1Focus : MonoBehaviour
{
	private void OnEnable()
	{
		PlayButtonControl.OnPressPlayButton +=  Focus;
		
		MainMenuGuiManager.OnBackToWorldSelection +=  Focus;
	}

	private void OnDisable()
	{
		PlayButtonControl.OnPressPlayButton -=  Focus;
		
		MainMenuGuiManager.OnBackToWorldSelection -=  Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
