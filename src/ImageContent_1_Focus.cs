/*
 * Moves gamepad hover focus onto this object whenever the image gallery button is pressed, while
 * the component is enabled.
 */
using UnityEngine;

public class ImageContent_1_Focus : MonoBehaviour
{
	private void OnEnable()
	{
		ImageGalleryButtonControl.OnPressImageGalleryButton +=  Focus;
	}

	private void OnDisable()
	{
		ImageGalleryButtonControl.OnPressImageGalleryButton -=  Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
