/*
 * Opens the Facebook or Twitter link chosen by the link field when this button is tapped, through
 * MainMenuManager.OpenUrl. Both addresses are read once in Awake with
 * LoadObjectiveXMLData.UrlName, before Start registers the tap handler.
 */
using UnityEngine;

public class FacebooktwitterLink : MonoBehaviour 
{
	public enum Link
	{
		Facebook,
		Twitter
	}
	
	public Link link;
	
	private string _facebook;
	private string _twitter;
	
	private void Awake()
	{
		_facebook = LoadObjectiveXMLData.UrlName("Facebook");
		_twitter = LoadObjectiveXMLData.UrlName("Twitter");
	}
	
	void Start () 
	{
		IUIObject _linkButton = (IUIObject) GetComponent(typeof(IUIObject));
		
		_linkButton.AddInputDelegate(LinkButtonDelegate);
	}
	
	
	private void LinkButtonDelegate(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			
			if (link == Link.Facebook)
			{
				UnitySingleton<MainMenuManager>.Instance.OpenUrl(_facebook);
			}
			else if (link == Link.Twitter)
			{
				UnitySingleton<MainMenuManager>.Instance.OpenUrl(_twitter);
			}
		}
	}
}
