/*
 * Drives a black overlay panel and the scene fog together, in two depth steps for the main menu.
 * Opening a top-level screen (options, play, gallery, remove ads, quit) runs FadeInPanel. Opening
 * a second-level screen (credits, reset, either gallery, any world) runs FadeInSecondStep, and the
 * matching back or no events undo one step. Each of the four methods starts a panel transition by
 * name and restarts AnimateFog toward a fog end distance: 350 for the first step, 250 for the
 * second, and the value captured in Awake for the default menu.
 */
using UnityEngine;
using System.Collections;

/*
Control the black panel fading in and out
*/

public class BlackPanel : MonoBehaviour 
{
	private UIPanel 	_panel;
	
	/// <summary>
	/// Fog end distance as found in Awake; FadeOutPanel restores it on return to the default menu.
	/// </summary>
	private float 		_startFogEndPosition;
	
	private Vector3 	_safePosition 		= new Vector3(0, 300, 0);
	
	private float 		_firstStepFogEndPosition 	= 350.0f;
	
	private float 		_secondStepFogEndPosition 	= 250.0f;
	
	private void Awake()
	{
		
		_panel 			= GetComponent<UIPanel>();
		// When the transition at index 1 ends, the panel is moved to _safePosition.
		_panel.GetTransition(1).AddTransitionEndDelegate(TransitionComplete);
		
		_startFogEndPosition 	= RenderSettings.fogEndDistance;
		
	}
	
	private void OnEnable()
	{
		MainMenuGuiManager.OnBackToDefault +=  FadeOutPanel;
		
		MainMenuGuiManager.OnBackToOptions += FadeOutSecondStep;
		
		MainMenuGuiManager.OnQuitTheGame += FadeInPanel;
		
		OptionsButtonControl.OnPressOptionsButton +=  FadeInPanel;
		
		CreditsButtonControl.OnPressCreditsButton += FadeInSecondStep;
		
		ResetGameButtonControl.OnPressResetButton += FadeInSecondStep;
		
		NoButtonControl.OnPressNoButton += FadeOutSecondStep;
		
		QuitNoButtonControl.OnPressQuitNoButton += FadeOutPanel;
		
		RemoveAdButtonControl.OnPressRemoveAdButton += FadeInPanel;
		
		GalleryButtonControl.OnPressGalleryButton += FadeInPanel;
		
		AudioGalleryButtonControl.OnPressAudioGalleryButton += FadeInSecondStep;
	
		ImageGalleryButtonControl.OnPressImageGalleryButton += FadeInSecondStep;
		
		MainMenuGuiManager.OnBackToGallerySelection += FadeOutSecondStep;
		
		PlayButtonControl.OnPressPlayButton += FadeInPanel;
		
		MainMenuGuiManager.OnBackToWorldSelection += FadeOutSecondStep;
		
		World_1_ButtonControl.OnPressWorld_1_Button += FadeInSecondStep;
		
		World_2_ButtonControl.OnPressWorld_2_Button += FadeInSecondStep;
		
		World_3_ButtonControl.OnPressWorld_3_Button += FadeInSecondStep;
		
		World_4_ButtonControl.OnPressWorld_4_Button += FadeInSecondStep;
	}
	
	private void OnDisable()
	{
		MainMenuGuiManager.OnBackToDefault -=  FadeOutPanel;
		
		MainMenuGuiManager.OnBackToOptions -= FadeOutSecondStep;
		
		MainMenuGuiManager.OnQuitTheGame -= FadeInPanel;
		
		OptionsButtonControl.OnPressOptionsButton -=  FadeInPanel;
		
		CreditsButtonControl.OnPressCreditsButton -= FadeInSecondStep;
		
		ResetGameButtonControl.OnPressResetButton -= FadeInSecondStep;
		
		NoButtonControl.OnPressNoButton -= FadeOutSecondStep;
		
		QuitNoButtonControl.OnPressQuitNoButton -= FadeOutPanel;
		
		RemoveAdButtonControl.OnPressRemoveAdButton -= FadeInPanel;
		
		GalleryButtonControl.OnPressGalleryButton -= FadeInPanel;
		
		AudioGalleryButtonControl.OnPressAudioGalleryButton -= FadeInSecondStep;
	
		ImageGalleryButtonControl.OnPressImageGalleryButton -= FadeInSecondStep;
		
		MainMenuGuiManager.OnBackToGallerySelection -= FadeOutSecondStep;
		
		PlayButtonControl.OnPressPlayButton -= FadeInPanel;
		
		MainMenuGuiManager.OnBackToWorldSelection -= FadeOutSecondStep;
		
		World_1_ButtonControl.OnPressWorld_1_Button -= FadeInSecondStep;
		
		World_2_ButtonControl.OnPressWorld_2_Button -= FadeInSecondStep;
		
		World_3_ButtonControl.OnPressWorld_3_Button -= FadeInSecondStep;
		
		World_4_ButtonControl.OnPressWorld_4_Button -= FadeInSecondStep;
	}
	
	void Start () 
	{
		Vector3 _currentPosition		= transform.position;
		transform.position	= new Vector3(_currentPosition.x, _safePosition.y, _currentPosition.z);
	}
	
	private void TransitionComplete(EZTransition _trans)
	{
		_panel.gameObject.transform.position	= _safePosition;
	}
	
	private void FadeInPanel()
	{
		_panel.StartTransition("Bring In Forward");
		
		// Stopping any running fog animation first keeps two coroutines from writing
		// fogEndDistance at once. The new animation starts from wherever the fog currently is.
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_firstStepFogEndPosition));
	}
	
	private void FadeInSecondStep()
	{
		_panel.StartTransition("Dismiss Forward");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_secondStepFogEndPosition));
	}
	
	
	private void FadeOutPanel()
	{
		_panel.StartTransition("Bring In Back");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_startFogEndPosition));
	}
	
	
	/// <summary>
	/// Backs out of a second-level screen to the first step, returning the fog end distance to 350.
	/// </summary>
	private void FadeOutSecondStep()
	{
		_panel.StartTransition("Dismiss Back");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_firstStepFogEndPosition));
	}
	
	private IEnumerator AnimateFog(float desiredPosition)
	{
		float _t 				= 0.0f;
		
		float _currentFogPosition = RenderSettings.fogEndDistance;
		// _t grows by 2.5 times the frame time, so a blend lasts about 0.4 seconds, roughly 24
		// frames at 60 frames per second. Mathf.Lerp clamps _t, so a last step past 1 still lands
		// exactly on desiredPosition.
		while(_t < 1.0f)
		{
			_t += (Time.deltaTime * 2.5f);
			RenderSettings.fogEndDistance = Mathf.Lerp(_currentFogPosition, desiredPosition, _t);
			
			yield return null;
		}
	}
}
