using System;

/// <summary>
/// Opens gallery selection from the default menu.
/// </summary>
public class GalleryButtonControl : MenuButtonControl
{
	public static event Action OnPressGalleryButton;
	
	public GalleryButtonControl() : base(MainMenuGuiManager.MenuState.Default, MainMenuGuiManager.MenuState.GallerySelection)
	{
	}
	
	protected override void Press()
	{
		if (OnPressGalleryButton != null)
		{
			OnPressGalleryButton();
		}
	}
}
