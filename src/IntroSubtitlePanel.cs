/*
 * Shows a subtitle panel with its "Bring In Back" transition, then starts its "Dismiss Back"
 * transition from a coroutine 4.2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class IntroSubtitlePanel : MonoBehaviour
{
	private UIPanel 	_panel;
	
	private float 		_duration = 4.2f;
	
	private void Awake()
	{
		_panel 		= GetComponent<UIPanel>();
	}
	
	public void StartPanelTransition()
	{
		_panel.StartTransition("Bring In Back");
		StartCoroutine("DismissBackPanel");
	}
	
	private IEnumerator DismissBackPanel()
	{
		yield return new WaitForSeconds(_duration);
		_panel.StartTransition("Dismiss Back");
	}
}
