using UnityEngine;
using System;

/// <summary>
/// Holds the main menu's state and raises the back and quit events that its panels and focus
/// scripts listen to.
/// </summary>
public class MainMenuGuiManager : MonoBehaviour
{
	public enum MenuState
	{
		Default,
		WorldSelection,
		LevelSelection,
		Options,
		Credits,
		ResetGame,
		GallerySelection,
		ImageGallery,
		AudioGallery,
		Purchasing,
		QuitGame
	}
	
	public MenuState menuState = MenuState.Default;
	
	public static event Action OnBackToDefault;
	public static event Action OnBackToWorldSelection;
	public static event Action OnBackToOptions;
	public static event Action OnBackToGallerySelection;
	public static event Action OnQuitTheGame;
	
	void Update () 
	{
		// Escape opens the quit prompt from the default menu only.
		if (menuState == MenuState.Default && PlayerInput.EscapeButtonDown())
		{
			menuState = MenuState.QuitGame;
			
			if (OnQuitTheGame != null)
			{
				OnQuitTheGame();
			}
		}
	}
	
	public void BackToDefault()
	{
		if (OnBackToDefault != null)
		{
			OnBackToDefault();
		}
	}
	
	public void BackToWorldSelection()
	{
		if (OnBackToWorldSelection != null)
		{
			OnBackToWorldSelection();
		}
	}
	
	public void BackToOptions()
	{
		if (OnBackToOptions != null)
		{
			OnBackToOptions();
		}
	}
	
	public void BackToGallerySelection()
	{
		if (OnBackToGallerySelection != null)
		{
			OnBackToGallerySelection();
		}
	}
}
