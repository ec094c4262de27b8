/*
 * Raises OnPressSkipButton on the first press of the skip button and ignores later presses, since
 * _hasSkipped is never reset. The button's BoxCollider is turned off while a joystick is connected
 * and turned back on when it disconnects.
 */
using UnityEngine;
using System;

public class SkipButtonControl : MonoBehaviour 
{
	private 	BoxCollider _boxCollider;
	
	private bool _hasSkipped;
	
	public static event Action OnPressSkipButton;
	
	// Use this for initialization
	void Awake(){
		_boxCollider =  gameObject.GetComponent<BoxCollider>();		
	}
	
	void OnEnable()
	{
		IntroManager.OnConnectedJoystick += JoystickConnected;		
	}
	
	void OnDisable()
	{ 
		IntroManager.OnConnectedJoystick -= JoystickConnected;	
	}
	
	void Start () 
	{
		IUIObject _skipButton =  (IUIObject) GetComponent(typeof(IUIObject));
		_skipButton.AddInputDelegate(SkipButtonDelegate);
	}
	
	private void SkipButtonDelegate(ref POINTER_INFO ptr)
	{
		 if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			if(!_hasSkipped)
			{
				_hasSkipped = true;
				
				if (OnPressSkipButton != null)
				{  
					OnPressSkipButton();
				}
			}
		}
	}	
	
	private void JoystickConnected(bool connected)
	{
		_boxCollider.enabled = !connected;
	}
}
