/*
 * Raises OnPressAchievementButton and plays the menu sound through MainMenuSFX when this button is
 * tapped. This happens only while the main menu is in its Default state; taps in any other state
 * do nothing.
 */
using UnityEngine;
using System;

public class AchievementButonControl : MonoBehaviour
{
	public static event Action OnPressAchievementButton;
	
	// Use this for initialization
	void Start () 
	{
		IUIObject _achievementButton = (IUIObject) GetComponent(typeof(IUIObject));
		_achievementButton.AddInputDelegate(AchievementButtonDelegate);
	}
	
	private void AchievementButtonDelegate(ref POINTER_INFO ptr)
	{
		
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && UnitySingleton<MainMenuGuiManager>.Instance.menuState == MainMenuGuiManager.MenuState.Default)
		{
			if (OnPressAchievementButton != null)
			{  
				OnPressAchievementButton();
			}
	
			UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
		}
	}
}
