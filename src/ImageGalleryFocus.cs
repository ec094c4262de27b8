/*
 * Moves gamepad hover focus onto this object both when the gallery button is pressed and on return
 * to gallery selection.
 */
using UnityEngine;

public class ImageGalleryFocus : MonoBehaviour
{
	private void OnEnable()
	{
		GalleryButtonControl.OnPressGalleryButton +=  Focus;
		
		MainMenuGuiManager.OnBackToGallerySelection += Focus;
	}

	private void OnDisable()
	{
		GalleryButtonControl.OnPressGalleryButton -=  Focus;
		
		MainMenuGuiManager.OnBackToGallerySelection -= Focus;
	}

	private void Focus()
	{
		UIGamepadManager.instance.HoverFocusTo(gameObject);
	}
}
