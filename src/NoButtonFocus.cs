/*
 * Moves gamepad hover focus onto this object whenever the reset button is pressed, while enabled.
 */
using UnityEngine;

public class NoButtonFocus : MonoBehaviour
{
	private void OnEnable()
	{
		ResetGameButtonControl.OnPressResetButton +=  Focus;
	}

	private void OnDisable()
	{
		ResetGameButtonControl.OnPressResetButton -=  Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
