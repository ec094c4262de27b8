using System;

/// <summary>
/// Opens world selection from the default menu.
/// </summary>
public class PlayButtonControl : MenuButtonControl
{
	public static event Action OnPressPlayButton;
	
	public PlayButtonControl() : base(MainMenuGuiManager.MenuState.Default, MainMenuGuiManager.MenuState.WorldSelection)
	{
	}
	
	protected override void Press()
	{
		if (OnPressPlayButton != null)
		{
			OnPressPlayButton();
		}
	}
}
