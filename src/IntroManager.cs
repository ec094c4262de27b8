using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Tells the intro whether a joystick is connected, and ends the intro when it is skipped.
/// </summary>
public class IntroManager : MonoBehaviour
{
	public static event Action<bool> OnConnectedJoystick;
	
	private void OnEnable()
	{
		SkipButtonControl.OnPressSkipButton += SkipIntro;
	}
	
	private void OnDisable()
	{
		SkipButtonControl.OnPressSkipButton -= SkipIntro;
	}
	
	private void Start()
	{
		StartCoroutine(CheckForControllers());
	}
	
	private IEnumerator CheckForControllers()
	{
		// Waits one frame so listeners subscribed in other Start methods hear the result.
		yield return null;
		
		if (OnConnectedJoystick != null)
		{
			OnConnectedJoystick(Input.GetJoystickNames().Length > 0);
		}
	}
	
	private void SkipIntro()
	{
		Application.LoadLevel("MainMenu");
	}
}
