using UnityEngine;

/// <summary>
/// Same as IntroPanel_3, but driven by the fourth-text event.
/// </summary>
public class IntroPanel_4 : IntroSubtitlePanel
{
	private void OnEnable()
	{
		IntroAnimationEvents.OnGetFourthText += FourthText;
	}
	
	private void OnDisable()
	{
		IntroAnimationEvents.OnGetFourthText -= FourthText;
	}
	
	private void FourthText()
	{
		StartPanelTransition();
	}
}
