/*
 * Moves gamepad hover focus onto this object when the options screen opens, on return to options,
 * and when the no button is pressed.
 */
using UnityEngine;

public class MusicOnOffButtonFocus : MonoBehaviour
{
	private void OnEnable()
	{
		OptionsButtonControl.OnPressOptionsButton +=  Focus;
		
		MainMenuGuiManager.OnBackToOptions += Focus;
		
		NoButtonControl.OnPressNoButton += Focus;
	}

	private void OnDisable()
	{
		OptionsButtonControl.OnPressOptionsButton -=  Focus;
		
		MainMenuGuiManager.OnBackToOptions -= Focus;
		
		NoButtonControl.OnPressNoButton -= Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
