using UnityEngine;
using System;

/// <summary>
/// Starts the level and calls in its buttons.
/// </summary>
public class GameManager : MonoBehaviour
{
	public bool levelHasStarted;
	
	public static event Action OnCallButtonsPanel;
	
	public void LevelStarted()
	{
		levelHasStarted = true;
		
		if (OnCallButtonsPanel != null)
		{
			OnCallButtonsPanel();
		}
	}
}
