/*
 * Starts the inherited subtitle panel transition whenever the intro animation raises
 * OnGetThirdText.
 */
using UnityEngine;

public class IntroPanel_3 : IntroSubtitlePanel
{
	private void OnEnable () 
	{
		IntroAnimationEvents.OnGetThirdText += ThirdText;
	}
	
	private void OnDisable()
	{
		IntroAnimationEvents.OnGetThirdText -= ThirdText;
	}
	
	private void ThirdText()
	{
		StartPanelTransition();
	}
}
