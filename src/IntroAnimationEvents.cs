using UnityEngine;
using System;

/*
Wire the intro's Animation Events
*/

public class IntroAnimationEvents : MonoBehaviour
{
	public static event Action OnGetThirdText;
	public static event Action OnGetFourthText;
	
	private void GetThirdText()
	{
		if (OnGetThirdText != null)
		{  
			OnGetThirdText();
		}
	}
	
	private void GetFourthText()
	{
		if (OnGetFourthText != null)
		{  
			OnGetFourthText();
		}
	}
}
