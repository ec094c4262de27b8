using UnityEngine;
using System;

/// <summary>
/// Takes control from the player when something enters this trigger.
/// </summary>
public class MutePlayerControl : MonoBehaviour
{
	public static event Action OnDisableControl;
	
	private void OnTriggerEnter(Collider other)
	{
		if (OnDisableControl != null)
		{
			OnDisableControl();
		}
	}
}
