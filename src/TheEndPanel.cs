/*
 * Starts the end panel's "Bring In Back" transition whenever TheEndAnimationEvents raises
 * OnBringInPanel, subscribing only while enabled.
 */
using UnityEngine;

/*
Show the end panel
*/

public class TheEndPanel : MonoBehaviour
{
	private UIPanel _panel;
	
	private void Awake()
	{
		_panel = GetComponent<UIPanel>();
	}
	
	private void OnEnable()
	{
		TheEndAnimationEvents.OnBringInPanel += PanelBringInBack;
	}
	
	private void OnDisable()
	{
		TheEndAnimationEvents.OnBringInPanel -= PanelBringInBack;
	}
	
	private void PanelBringInBack()
	{
		_panel.StartTransition("Bring In Back");
	}
}
