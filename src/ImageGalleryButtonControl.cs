using System;

/// <summary>
/// Opens the image gallery from gallery selection.
/// </summary>
public class ImageGalleryButtonControl : MenuButtonControl
{
	public static event Action OnPressImageGalleryButton;
	
	public ImageGalleryButtonControl() : base(MainMenuGuiManager.MenuState.GallerySelection, MainMenuGuiManager.MenuState.ImageGallery)
	{
	}
	
	protected override void Press()
	{
		if (OnPressImageGalleryButton != null)
		{
			OnPressImageGalleryButton();
		}
	}
}
