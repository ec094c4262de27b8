/*
 * Fades the audio gallery panel in on the audio gallery button's event and out on return to
 * gallery selection, using the inherited GalleryPanels methods.
 */
using UnityEngine;

/*
Control the audiogallery panel fading in and out
*/

public class AudioGalleryPanel : GalleryPanels 
{
	private void OnEnable()
	{
		MainMenuGuiManager.OnBackToGallerySelection +=  FadeOutPanel;
		AudioGalleryButtonControl.OnPressAudioGalleryButton +=  FadeInPanel;
	}
	
	private void OnDisable()
	{
		MainMenuGuiManager.OnBackToGallerySelection -=  FadeOutPanel;
		AudioGalleryButtonControl.OnPressAudioGalleryButton -=  FadeInPanel;
	}
}
