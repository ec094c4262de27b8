using System;

/// <summary>
/// Declines the quit prompt, back to the default menu.
/// </summary>
public class QuitNoButtonControl : MenuButtonControl
{
	public static event Action OnPressQuitNoButton;
	
	public QuitNoButtonControl() : base(MainMenuGuiManager.MenuState.QuitGame, MainMenuGuiManager.MenuState.Default)
	{
	}
	
	protected override void Press()
	{
		if (OnPressQuitNoButton != null)
		{
			OnPressQuitNoButton();
		}
	}
}
