using System;

/// <summary>
/// Opens the credits from the options.
/// </summary>
public class CreditsButtonControl : MenuButtonControl
{
	public static event Action OnPressCreditsButton;
	
	public CreditsButtonControl() : base(MainMenuGuiManager.MenuState.Options, MainMenuGuiManager.MenuState.Credits)
	{
	}
	
	protected override void Press()
	{
		if (OnPressCreditsButton != null)
		{
			OnPressCreditsButton();
		}
	}
}
