using UnityEngine;

/*
Fade a gallery panel in and out
*/

public class GalleryPanels : MonoBehaviour 
{
	private UIPanel _panel;
	
	private void Awake()
	{
		_panel = GetComponent<UIPanel>();
	}
	
	protected void FadeInPanel()
	{
		_panel.StartTransition("Bring In Forward");
	}
	
	protected void FadeOutPanel()
	{
		_panel.StartTransition("Dismiss Back");
	}
}
