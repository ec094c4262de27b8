/*
 * Steps the main menu back one level on each tap of the back button. WorldSelection, Options,
 * GallerySelection and Purchasing return to Default, and LevelSelection returns to WorldSelection.
 * ResetGame and Credits return to Options, and ImageGallery and AudioGallery return to
 * GallerySelection. Each branch sets menuState first and then calls the matching
 * MainMenuGuiManager method.
 */
using UnityEngine;

public class BackButtonControl : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		IUIObject _backButton = (IUIObject) GetComponent(typeof(IUIObject));
		_backButton.AddInputDelegate(BackButtonDelegate);
	}
	
	private void BackButtonDelegate(ref POINTER_INFO ptr)
	{
		
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			// Only these four states lead back to Default. A tap while already in Default matches
			// no branch and changes nothing except the input block below.
			if(	UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.WorldSelection
			|| 	UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Options
			||	UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.GallerySelection
			|| 	UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Purchasing)
			{
				UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.Default;
				UnitySingleton<MainMenuGuiManager>.Instance.BackToDefault();
			}
			
			//level selection
			else if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.LevelSelection)
			{
				UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.WorldSelection;
				UnitySingleton<MainMenuGuiManager>.Instance.BackToWorldSelection();
			}
			
			//credits
			else if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.ResetGame
			|| 	  UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Credits)
			{
				UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.Options;
				UnitySingleton<MainMenuGuiManager>.Instance.BackToOptions();
			}
			
			//image gallery and audio gallery
			else if(UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.ImageGallery
			|| 	  UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.AudioGallery)
			{
				UnitySingleton<MainMenuGuiManager>.Instance.menuState = MainMenuGuiManager.MenuState.GallerySelection;
				UnitySingleton<MainMenuGuiManager>.Instance.BackToGallerySelection();
			}
			
			// Input is unblocked after every tap, whichever branch ran, and also when none
			// matched.
			UIManager.instance.blockInput = false;
		}
	}
}
