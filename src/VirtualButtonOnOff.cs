using UnityEngine;

/*
Hide the level's virtual buttons if joystick is connected
*/

public class VirtualButtonOnOff : MonoBehaviour
{
	private void OnEnable()
	{
		PlayerInput.OnConnectedJoystick +=  JoystickConnected;
	}
	
	private void OnDisable()
	{
		PlayerInput.OnConnectedJoystick -=  JoystickConnected;
	}
	
	/// <summary>
	/// Hides the virtual buttons, the children, when a joystick is connected and shows them when not.
	/// </summary>
	protected void JoystickConnected(bool connected)
	{
		foreach (Transform _button in transform)
		{
			_button.gameObject.SetActive(!connected);
		}
	}
}
