/*
 * Fills this object's UIGamepadCompass neighbours at Start by finding scene objects named
 * "LevelButton_" plus each configured id. A name with no match leaves that direction null.
 */
using UnityEngine;

public class CompassObjectFinder : MonoBehaviour {	
	public int nextRightId;
	public int nextLeftId;
	public int nextUpId;
	public int nextDownId;
	// Use this for initialization
	void Start () 
	{
		UIGamepadCompass _compass 	= GetComponent<UIGamepadCompass>();
		
		_compass.nextRight 			= GameObject.Find("LevelButton_" + nextRightId.ToString());
		_compass.nextLeft 			= GameObject.Find("LevelButton_" + nextLeftId.ToString());
		_compass.nextUp 			= GameObject.Find("LevelButton_" + nextUpId.ToString());
		_compass.nextDown			= GameObject.Find("LevelButton_" + nextDownId.ToString());
	}
}
