/*
 * Relays three end-sequence moments to static events, one private method per event. Each method
 * does nothing when its event has no subscribers.
 */
using UnityEngine;
using System;

/*
Wire the Animation Events
*/

public class TheEndAnimationEvents : MonoBehaviour
{
	public static event Action OnEndOfGame;
	public static event Action OnBringInPanel;
	public static event Action OnDestroyFX;
	
	private void BringInBack()
	{
		if (OnBringInPanel != null)
		{  
			OnBringInPanel();
		}
	}
	
	private void LoadMainMenu()
	{
		if (OnEndOfGame != null)
		{  
			OnEndOfGame();
		}
	}
	
	private void DestroyFX()
	{
		if (OnDestroyFX != null)
		{  
			OnDestroyFX();
		}
	}
}
