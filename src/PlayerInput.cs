using System.Collections;
using UnityEngine;

/// =================================================================================================
/// This class gathers input from keys, on-screen buttons, touch swipes and joystick axes,
/// and exposes static checks for what's pressed and what's not.
/// =================================================================================================
public class PlayerInput : MonoBehaviour {
	
	//Handles input from button pressing.
	#region Buttons
		public static bool jumpButtonDown = false;
		public static bool jumpButtonHold = false;
		public static bool stopButtonDown = false;
		public static bool stopButtonHold = false;
		public static bool stopButtonRelease = false;
	#endregion
	
	//Handles input from gesturing.
	public static bool canRollTouch = false;
	public static bool isRolling = false;
	
	//When true, no control is detected.
	public static bool disableControl = false;
	
	//Handles joystick control inputs.
	public static bool joystickConnected = false;
	public static bool canUseJoyButton = false;

	//Checks for Touch Inputs
	public static Vector2 touchStartPosition = Vector2.zero;
	
	//Triggers when the controller connection state is checked
	public static event System.Action<bool> OnConnectedJoystick;

	//Check if we are triggering screen overlay for roll event
	public static bool hasFiredEvent = false;
	public static bool _canRollJoy = false;

	private void Awake () {
		jumpButtonDown = false;
		jumpButtonHold = false;
		stopButtonDown = false;
		stopButtonHold = false;
		stopButtonRelease = false;
		// Statics outlive scene reloads, so every flag is reset here; the axis roll (canRollTouch)
		// starts armed, the swipe roll (_canRollJoy) does not.
		canRollTouch = true;
		isRolling = false;
		disableControl = false;
		joystickConnected = false;
		canUseJoyButton = false;
		touchStartPosition = Vector2.zero;
		hasFiredEvent = false;
		_canRollJoy = false;
	}

	private void Start () {
		StartCoroutine (CheckForControllers ());
	}
	
	private void OnEnable () {
		MutePlayerControl.OnDisableControl += DisableControl;
		GameManager.OnCallButtonsPanel += CallButtonPanel;
	}
	
	private void OnDisable () {
		MutePlayerControl.OnDisableControl -= DisableControl;
		GameManager.OnCallButtonsPanel -= CallButtonPanel;	
		// Stops the controller check so it cannot fire after this object is disabled.
		StopAllCoroutines ();
	}
	
	public static void TouchInputs () {
		Touch inputSlide = new Touch ();
		float slideLength = 50;
		
		if (Input.touchCount > 0) {
			inputSlide = Input.GetTouch (0);
			
			switch (inputSlide.phase) {
	
			//Detect Start Position
			case TouchPhase.Began:
				//Save the start position when we begin touching the screen
				touchStartPosition = inputSlide.position;
				break;
	
			//Detect Slide
			case TouchPhase.Moved:
				//Detect if our swiping is longer of a specific distance
				if ((touchStartPosition.y - inputSlide.position.y) >= slideLength) {
					//Once the swiping is longer than the distance we need
					//We can allow rolling if possible

					//We are able to roll from a swipe
					if (_canRollJoy) {
						//Check if no other input is held when we are rolling from slide
						if (!jumpButtonDown && !jumpButtonHold && !stopButtonDown && !stopButtonHold && !stopButtonRelease) {
							//Check if we can not do other input and can roll from touch
							_canRollJoy = false;
							isRolling = true;
						}
					} else {
						isRolling = false;
					}
				}

				break;

			//Detect if touch ended
			//Set default value
			case TouchPhase.Ended:
			case TouchPhase.Canceled:
				// Lifting or cancelling the touch re-arms the swipe roll, so each touch can roll
				// at most once and only after a previous touch has ended.
				_canRollJoy = true;
				isRolling = false;
				break;
			
			}
			
		}
		
	}
	
	private void DisableControl () {
		// Muting has no path back here; control stays off until the next Awake.
		disableControl = true;
	}
	
	private IEnumerator CheckForControllers () {
		// Waits one frame so listeners subscribed in other Start methods hear the result.
		yield return null;
		
		joystickConnected = false;
		if (OnConnectedJoystick != null) {
			OnConnectedJoystick (false);
		}
	}
	
	private void CallButtonPanel () {
		// Only turns gamepad buttons on; nothing here turns them off again.
		canUseJoyButton = true;
	}

	#region Static Input-Check functions
	//Check if jump key is pressed down
	public static bool JumpButtonDown () {
		bool inputValid = false;

		if (!disableControl) {
			if (Input.GetButtonDown ("Jump") || jumpButtonDown) {
				inputValid = true;
			}
		}

		return inputValid;
	}

	//Check if jump key is pressed and held
	public static bool JumpButtonHold () {
		bool inputValid = false;

		if (!disableControl) {
			if (Input.GetButton ("Jump") || jumpButtonHold) {
				inputValid = true;
			}
		}

		return inputValid;
	}

	//Check if stop key is pressed down
	public static bool StopButtonDown () {
		bool inputValid = false;

		if (!disableControl) {
			if (Input.GetButtonDown ("Stop") || stopButtonDown) {
				inputValid = true;
			}
		}
		
		return inputValid;
	}

	//Check if stop key is pressed and held
	public static bool StopButtonHold () {
		bool inputValid = false;
		
		if (!disableControl) {
			if (Input.GetButton ("Stop") || stopButtonHold) {
				inputValid = true;
			}
		}

		return inputValid;
	}
	
	//Check if stop key is released
	public static bool StopButtonRelease () {
		bool inputValid = false;
		
		if (!disableControl) {
			// The on-screen release counts only after the hold flag is cleared, and is consumed
			// here so it reports true on a single call.
			if (Input.GetButtonUp ("Stop") || (!stopButtonHold && stopButtonRelease)) {
				stopButtonRelease = false;
				inputValid = true;
			}
		}

		return inputValid;
	}
	
	//Reverse input is not used; always false
	public static bool Reverse () {
		return false;
	}
	
	//Check if roll button is pressed down
	public static bool RollButtonDown () {
		bool inputValid = false;
		
		if (!disableControl) {
			// Touch state is polled from inside this check, so swipes are read only while
			// something calls RollButtonDown.
			TouchInputs ();
			// Re-arm the axis roll only once the axis is back above -0.05; holding it past -0.2
			// fires one roll, not one per frame.
			if (Input.GetAxis ("Roll") > -0.05f) {
				canRollTouch = true;
			}
			
			// Clearing canRollTouch here makes the axis roll fire once until the stick returns
			// near rest.
			if (isRolling || (Input.GetAxis ("Roll") < -0.2f && canRollTouch) || Input.GetButtonDown ("Roll")) {
				canRollTouch = false;
				inputValid = true;
			}
		}
		
		return inputValid;
	}

	//Joystick input checks
	public static bool JoyButtonDown (string buttonName) {
		bool inputValid = false;

		string joyButtonName = "Joy " + buttonName;

		// The name is prefixed with "Joy ", so a "Jump" request reads the "Joy Jump" button; this
		// check ignores disableControl.
		if (Input.GetButtonDown (joyButtonName)) {
			inputValid = true;
		}
		return inputValid;
	}

	//OnScreen Controls
	public static bool EscapeButtonDown () {
		bool inputValid = false;

		if (Input.GetButtonDown ("Escape")) {
			inputValid = true;
		}

		return inputValid;
	}
	#endregion
}
