/*
 * Brings the credits panel in when the credits button is pressed and dismisses it on return to
 * options. At Start and after its transition at index 3 ends, the panel is placed at a fixed
 * resting position.
 */
using UnityEngine;

/*
Control the credit panel fading in and out
*/

public class CreditsPanel : MonoBehaviour 
{
	private UIPanel _creditsPanel;
	
	/// <summary>
	/// Start copies only the y value, 125, from here, while TransitionComplete applies the whole
	/// vector.
	/// </summary>
	private Vector3 _safePosition = new Vector3(0, 125, 0);
	
	private void Awake()
	{
		_creditsPanel = GetComponent<UIPanel>();	
		_creditsPanel.GetTransition(3).AddTransitionEndDelegate(TransitionComplete);
	}
	
	private void OnEnable()
	{
		MainMenuGuiManager.OnBackToOptions +=  FadeOutPanel;
		CreditsButtonControl.OnPressCreditsButton += FadeInPanel;

	}
	
	private void OnDisable()
	{
		MainMenuGuiManager.OnBackToOptions -=  FadeOutPanel;
		CreditsButtonControl.OnPressCreditsButton -= FadeInPanel;
	}
	
	void Start () 
	{
		Vector3 _currentPosition		= transform.position;
		transform.position	= new Vector3(_currentPosition.x, _safePosition.y, _currentPosition.z);
	}
	
	private void TransitionComplete(EZTransition _trans)
	{
		_creditsPanel.gameObject.transform.position	= _safePosition;
	}
	
	private void FadeInPanel()
	{
		_creditsPanel.StartTransition("Bring In Forward");
	}
	
	private void FadeOutPanel()
	{
		_creditsPanel.StartTransition("Dismiss Back");
	}
}
