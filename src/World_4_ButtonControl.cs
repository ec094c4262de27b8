using System;

/// <summary>
/// Opens the levels of world 4 from world selection.
/// </summary>
public class World_4_ButtonControl : MenuButtonControl
{
	public static event Action OnPressWorld_4_Button;
	
	public World_4_ButtonControl() : base(MainMenuGuiManager.MenuState.WorldSelection, MainMenuGuiManager.MenuState.LevelSelection)
	{
	}
	
	protected override void Press()
	{
		if (OnPressWorld_4_Button != null)
		{
			OnPressWorld_4_Button();
		}
	}
}
