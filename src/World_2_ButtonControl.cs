using System;

/// <summary>
/// Opens the levels of world 2 from world selection.
/// </summary>
public class World_2_ButtonControl : MenuButtonControl
{
	public static event Action OnPressWorld_2_Button;
	
	public World_2_ButtonControl() : base(MainMenuGuiManager.MenuState.WorldSelection, MainMenuGuiManager.MenuState.LevelSelection)
	{
	}
	
	protected override void Press()
	{
		if (OnPressWorld_2_Button != null)
		{
			OnPressWorld_2_Button();
		}
	}
}
