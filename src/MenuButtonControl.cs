using UnityEngine;

/// <summary>
/// A menu button, as AudioGalleryButtonControl: a tap in its state sets the next state, raises the
/// button's event, unblocks input and plays the click; a tap in any other state does nothing.
/// </summary>
public abstract class MenuButtonControl : MonoBehaviour
{
	private MainMenuGuiManager.MenuState _fromState;
	
	private MainMenuGuiManager.MenuState _toState;
	
	protected MenuButtonControl(MainMenuGuiManager.MenuState fromState, MainMenuGuiManager.MenuState toState)
	{
		_fromState = fromState;
		_toState = toState;
	}
	
	/// <summary>
	/// Raises the button's own event.
	/// </summary>
	protected abstract void Press();
	
	// Use this for initialization
	void Start () 
	{
		IUIObject _button = (IUIObject) GetComponent(typeof(IUIObject));
		_button.AddInputDelegate(ButtonDelegate);
	}
	
	private void ButtonDelegate(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && UnitySingleton<MainMenuGuiManager>.Instance.menuState == _fromState)
		{
			UnitySingleton<MainMenuGuiManager>.Instance.menuState = _toState;
			
			Press();
			
			UIManager.instance.blockInput = false;
			
			UnitySingleton<MainMenuSFX>.Instance.PlaySFX();
		}
	}
}
