using System;

/// <summary>
/// Opens the ad removal purchase from the default menu.
/// </summary>
public class RemoveAdButtonControl : MenuButtonControl
{
	public static event Action OnPressRemoveAdButton;
	
	public RemoveAdButtonControl() : base(MainMenuGuiManager.MenuState.Default, MainMenuGuiManager.MenuState.Purchasing)
	{
	}
	
	protected override void Press()
	{
		if (OnPressRemoveAdButton != null)
		{
			OnPressRemoveAdButton();
		}
	}
}
