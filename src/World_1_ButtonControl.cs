using System;

/// <summary>
/// Opens the levels of world 1 from world selection.
/// </summary>
public class World_1_ButtonControl : MenuButtonControl
{
	public static event Action OnPressWorld_1_Button;
	
	public World_1_ButtonControl() : base(MainMenuGuiManager.MenuState.WorldSelection, MainMenuGuiManager.MenuState.LevelSelection)
	{
	}
	
	protected override void Press()
	{
		if (OnPressWorld_1_Button != null)
		{
			OnPressWorld_1_Button();
		}
	}
}
