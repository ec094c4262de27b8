/*
 * Slides the back button panel in whenever a top-level menu screen opens and out on return to
 * Default. It then parks the panel at a fixed resting position.
 */
using UnityEngine;

public class BackButtonPanelControl : MonoBehaviour 
{
	private UIPanel _panel;
	/// <summary>
	/// Resting position. Start applies only its y value, 170, while TransitionComplete applies all
	/// three coordinates.
	/// </summary>
	private Vector3 _safePosition = new Vector3(0, 170, 0);
	
	private void Awake()
	{
		_panel = GetComponent<UIPanel>();
		// When the panel's transition at index 3 ends, the panel is snapped back to _safePosition.
		_panel.GetTransition(3).AddTransitionEndDelegate(TransitionComplete);
	}
	
	private void OnEnable()
	{
		PlayButtonControl.OnPressPlayButton +=  FadeInPanel;
		MainMenuGuiManager.OnBackToDefault +=  FadeOutPanel;
		OptionsButtonControl.OnPressOptionsButton +=  FadeInPanel;
		GalleryButtonControl.OnPressGalleryButton += FadeInPanel;
		RemoveAdButtonControl.OnPressRemoveAdButton += FadeInPanel;
		
	}
	
	private void OnDisable()
	{
		PlayButtonControl.OnPressPlayButton -=  FadeInPanel;
		MainMenuGuiManager.OnBackToDefault -=  FadeOutPanel;
		OptionsButtonControl.OnPressOptionsButton -=  FadeInPanel;
		GalleryButtonControl.OnPressGalleryButton -= FadeInPanel;
		RemoveAdButtonControl.OnPressRemoveAdButton -= FadeInPanel;
	}
	
	void Start () 
	{
		Vector3 _currentPosition		= transform.position;
		transform.position	= new Vector3(_currentPosition.x, _safePosition.y, _currentPosition.z);
	}
	
	private void FadeOutPanel()
	{
		_panel.StartTransition("Dismiss Back");
	}
	
	private void FadeInPanel()
	{
		_panel.StartTransition("Bring In Back");
	}
	
	private void TransitionComplete(EZTransition _trans)
	{
		_panel.gameObject.transform.position	= _safePosition;
	}
}
