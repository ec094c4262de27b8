using UnityEngine;
using System.Collections;

/*
Control the black panel fading in and out
*/

public class BlackPanel : MonoBehaviour 
{
	private UIPanel 	_optionsPanel;
	
	private float 		_startFogEndPosition;
	
	private Vector3 	_safePosition 		= new Vector3(0, 300, 0);
	
	private float 		_firstStepFogEndPosition 	= 350.0f;
	
	private float 		_secondStepFogEndPosition 	= 250.0f;
	
	private void Awake()
	{
		
		_optionsPanel 			= GetComponent<UIPanel>();
		EZTransition t 			= _optionsPanel.GetTransition(1);
		t.AddTransitionEndDelegate(TransitionComplete);
		
		// Captured once in Awake, so the default menu always returns to the fog distance the scene
		// started with.
		_startFogEndPosition 	= RenderSettings.fogEndDistance;
		
	}
	
	private void OnEnable()
	{
		// Back to default undoes everything, whether one or two layers deep.
		MainMenuGuiManager.OnBackToDefault +=  FadeOutPanel;
		
		// Leaving a second-level screen returns to the first step, not to the default.
		MainMenuGuiManager.OnBackToOptions += FadeOutPanel2;
		
		// Quitting shows the first-step panel, like entering a sub-menu.
		MainMenuGuiManager.OnQuitTheGame += FadeInPanel;
		
		OptionsButtonControl.OnPressOptionsButton +=  FadeInPanel;
		
		// Second-level screens below Options, gallery and world selection use the deeper second
		// step.
		CreditsButtonControl.OnPressCreditsButton += FadeInPanel2;
		
		ResetGameButtonControl.OnPressResetButton += FadeInPanel2;
		
		// Declining reset returns to Options, one step up.
		NoButtonControl.OnPressNoButton += FadeOutPanel2;
		
		// Declining quit returns all the way to the default menu.
		QuitNoButtonControl.OnPressQuitNoButton += FadeOutPanel;
		
		RemoveAdButtonControl.OnPressRemoveAdButton += FadeInPanel;
		
		GalleryButtonControl.OnPressGalleryButton += FadeInPanel;
		
		AudioGalleryButtonControl.OnPressAudioGalleryButton += FadeInPanel2;
	
		ImageGalleryButtonControl.OnPressImageGalleryButton += FadeInPanel2;
		
		MainMenuGuiManager.OnBackToGallerySelection += FadeOutPanel2;
		
		PlayButtonControl.OnPressPlayButton += FadeInPanel;
		
		MainMenuGuiManager.OnBackToWorldSelection += FadeOutPanel2;
		
		World_1_ButtonControl.OnPressWorld_1_Button += FadeInPanel2;
		
		World_2_ButtonControl.OnPressWorld_2_Button += FadeInPanel2;
		
		World_3_ButtonControl.OnPressWorld_3_Button += FadeInPanel2;
		
		World_4_ButtonControl.OnPressWorld_4_Button += FadeInPanel2;
	}
	
	private void OnDisable()
	{
		MainMenuGuiManager.OnBackToDefault -=  FadeOutPanel;
		
		MainMenuGuiManager.OnBackToOptions -= FadeOutPanel2;
		
		MainMenuGuiManager.OnQuitTheGame -= FadeInPanel;
		
		OptionsButtonControl.OnPressOptionsButton -=  FadeInPanel;
		
		CreditsButtonControl.OnPressCreditsButton -= FadeInPanel2;
		
		ResetGameButtonControl.OnPressResetButton -= FadeInPanel2;
		
		NoButtonControl.OnPressNoButton -= FadeOutPanel2;
		
		QuitNoButtonControl.OnPressQuitNoButton -= FadeOutPanel;
		
		RemoveAdButtonControl.OnPressRemoveAdButton -= FadeInPanel;
		
		GalleryButtonControl.OnPressGalleryButton -= FadeInPanel;
		
		AudioGalleryButtonControl.OnPressAudioGalleryButton -= FadeInPanel2;
	
		ImageGalleryButtonControl.OnPressImageGalleryButton -= FadeInPanel2;
		
		MainMenuGuiManager.OnBackToGallerySelection -= FadeOutPanel2;
		
		PlayButtonControl.OnPressPlayButton -= FadeInPanel;
		
		MainMenuGuiManager.OnBackToWorldSelection -= FadeOutPanel2;
		
		World_1_ButtonControl.OnPressWorld_1_Button -= FadeInPanel2;
		
		World_2_ButtonControl.OnPressWorld_2_Button -= FadeInPanel2;
		
		World_3_ButtonControl.OnPressWorld_3_Button -= FadeInPanel2;
		
		World_4_ButtonControl.OnPressWorld_4_Button -= FadeInPanel2;
	}
	
	void Start () 
	{
		Vector3 _currentPosition		= transform.position;
		transform.position	= new Vector3(_currentPosition.x, _safePosition.y, _currentPosition.z);
	}
	
	private void TransitionComplete(EZTransition _trans)
	{
		_optionsPanel.gameObject.transform.position	= _safePosition;
	}
	
	/// <summary>
	/// Each fade stops the running fog animation first, so two never fight over fogEndDistance.
	/// </summary>
	private void FadeInPanel()
	{
		_optionsPanel.StartTransition("Bring In Forward");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_firstStepFogEndPosition));
	}
	
	private void FadeInPanel2()
	{
		_optionsPanel.StartTransition("Dismiss Forward");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_secondStepFogEndPosition));
	}
	
	
	private void FadeOutPanel()
	{
		_optionsPanel.StartTransition("Bring In Back");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_startFogEndPosition));
	}
	
	
	private void FadeOutPanel2()
	{
		_optionsPanel.StartTransition("Dismiss Back");
		
		StopAllCoroutines();
		StartCoroutine(AnimateFog(_firstStepFogEndPosition));
	}
	
	/// <summary>
	/// Lerps fog end distance from its current value to the target over about 0.4 s (1 / 2.5).
	/// </summary>
	private IEnumerator AnimateFog(float desiredPosition)
	{
		float _t 				= 0.0f;
		
		float _currentFogPosition = RenderSettings.fogEndDistance;
		while(_t < 1.0f)
		{
			// _t may exceed 1 on the last frame; Mathf.Lerp clamps it, so the fog ends on the
			// target exactly.
			_t += (Time.deltaTime * 2.5f);
			RenderSettings.fogEndDistance = Mathf.Lerp(_currentFogPosition, desiredPosition, _t);
			
			yield return null;
		}
	}
}
