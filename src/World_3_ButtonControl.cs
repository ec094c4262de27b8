using System;

/// <summary>
/// Opens the levels of world 3 from world selection.
/// </summary>
public class World_3_ButtonControl : MenuButtonControl
{
	public static event Action OnPressWorld_3_Button;
	
	public World_3_ButtonControl() : base(MainMenuGuiManager.MenuState.WorldSelection, MainMenuGuiManager.MenuState.LevelSelection)
	{
	}
	
	protected override void Press()
	{
		if (OnPressWorld_3_Button != null)
		{
			OnPressWorld_3_Button();
		}
	}
}
