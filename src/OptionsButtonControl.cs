using System;

/// <summary>
/// Opens the options from the default menu.
/// </summary>
public class OptionsButtonControl : MenuButtonControl
{
	public static event Action OnPressOptionsButton;
	
	public OptionsButtonControl() : base(MainMenuGuiManager.MenuState.Default, MainMenuGuiManager.MenuState.Options)
	{
	}
	
	protected override void Press()
	{
		if (OnPressOptionsButton != null)
		{
			OnPressOptionsButton();
		}
	}
}
