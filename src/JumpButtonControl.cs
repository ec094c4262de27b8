/*
 * Turns the touch jump button into PlayerInput flags. A press before the level has started only
 * starts the level, and a press afterwards sets both down and hold. While the pointer stays active
 * only hold stays set, and releasing clears both.
 */
using UnityEngine;

public class JumpButtonControl : MonoBehaviour 
{
	void Start () 
	{
		IUIObject _jumpButton 	= (IUIObject) GetComponent(typeof(IUIObject));
		_jumpButton.AddInputDelegate(JumpButtonDelegate);
	}

	private void JumpButtonDelegate( ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
		{
			//Touch
			if(UnitySingleton<GameManager>.Instance.levelHasStarted)
			{
				PlayerInput.jumpButtonDown = true;
				PlayerInput.jumpButtonHold = true;
			}
			else
			{
				UnitySingleton<GameManager>.Instance.LevelStarted();
			}
		}
		else if(ptr.active)
		{
			//Hold
			PlayerInput.jumpButtonDown = false;
			PlayerInput.jumpButtonHold = true;
		}
		else if(ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || !ptr.active)
		{
			//Release
			PlayerInput.jumpButtonDown = false;
			PlayerInput.jumpButtonHold = false;		
		}
	}
}
