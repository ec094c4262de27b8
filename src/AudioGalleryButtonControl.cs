/*
 * Handles taps on the audio gallery button only while the menu is in GallerySelection. It switches
 * the state to AudioGallery, raises OnPressAudioGalleryButton, clears UIManager's input block and
 * plays the menu sound.
 */
using UnityEngine;
using System;

public class AudioGalleryButtonControl : MonoBehaviour
{
	public static event Action OnPressAudioGalleryButton;
	
	// Use this for initialization
	void Start () 
	{
		IUIObject _audioGalleryButton = (IUIObject) GetComponent(typeof(IUIObject));
		_audioGalleryButton.AddInputDelegate(AudioGalleryButtonDelegate);
	}
	
	private void AudioGalleryButtonDelegate(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.GallerySelection)
		{
			// The state changes before the event fires, so subscribers already see AudioGallery.
			UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.AudioGallery;
			
			if (OnPressAudioGalleryButton != null)
			{  
				OnPressAudioGalleryButton();
			}
			
			UIManager.instance.blockInput = false;
			
			UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
		}
	}
}
