using System;

/// <summary>
/// Opens the reset prompt from the options.
/// </summary>
public class ResetGameButtonControl : MenuButtonControl
{
	public static event Action OnPressResetButton;
	
	public ResetGameButtonControl() : base(MainMenuGuiManager.MenuState.Options, MainMenuGuiManager.MenuState.ResetGame)
	{
	}
	
	protected override void Press()
	{
		if (OnPressResetButton != null)
		{
			OnPressResetButton();
		}
	}
}
