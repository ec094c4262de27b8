/*
 * Moves gamepad hover focus onto this object whenever the world 2 button is pressed, while
 * enabled.
 */
using UnityEngine;

public class Level_11_Focus : MonoBehaviour
{
	private void OnEnable()
	{
		World_2_ButtonControl.OnPressWorld_2_Button +=  Focus;
	}

	private void OnDisable()
	{
		World_2_ButtonControl.OnPressWorld_2_Button -=  Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
