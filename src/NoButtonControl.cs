using System;

/// <summary>
/// Declines the reset prompt, back to the options.
/// </summary>
public class NoButtonControl : MenuButtonControl
{
	public static event Action OnPressNoButton;
	
	public NoButtonControl() : base(MainMenuGuiManager.MenuState.ResetGame, MainMenuGuiManager.MenuState.Options)
	{
	}
	
	protected override void Press()
	{
		if (OnPressNoButton != null)
		{
			OnPressNoButton();
		}
	}
}
