using UnityEngine;

/*
Hide the virtual buttons if joystick is connected
*/

public class IntroVirtualButtonOnOff : VirtualButtonOnOff
{
	private void OnEnable()
	{
		IntroManager.OnConnectedJoystick +=  Connected;
	}
	
	private void OnDisable()
	{
		IntroManager.OnConnectedJoystick -=  Connected;
	}
	
	/// <summary>
	/// Forwards the intro's joystick event to the shared hide/show logic of the base class.
	/// </summary>
	private void Connected(bool connected)
	{
		JoystickConnected(connected);
	}
}
