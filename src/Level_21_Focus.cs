/*
 * Moves gamepad hover focus onto this object whenever the world 3 button is pressed, while
 * enabled.
 */
using UnityEngine;

public class Level_21_Focus : MonoBehaviour
{
	private void OnEnable()
	{
		World_3_ButtonControl.OnPressWorld_3_Button +=  Focus;
	}

	private void OnDisable()
	{
		World_3_ButtonControl.OnPressWorld_3_Button -=  Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
