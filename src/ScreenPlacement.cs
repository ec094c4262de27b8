using UnityEngine;

/// <summary>
/// Points on the screen's edges, in the world of the camera tagged "GuiCamera".
/// </summary>
public class ScreenPlacement
{
	public static Vector3 topCenter
	{
		get
		{
			return GuiCamera().ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, Screen.height, 0));
		}
	}
	
	public static Vector3 bottomCenter
	{
		get
		{
			return GuiCamera().ScreenToWorldPoint(new Vector3(Screen.width * 0.5f, 0, 0));
		}
	}
	
	private static Camera GuiCamera()
	{
		return GameObject.FindGameObjectWithTag("GuiCamera").camera;
	}
}
