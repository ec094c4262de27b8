/*
 * Scrolls the credits upward while the credits screen is open, lets a held mouse button or touch
 * drag them vertically, and restarts them from the screen bottom whenever they run off.
 * StopScrolling also returns the text to its start position. At the second restart the credits
 * count as read: the ReadCredits preference is saved and OnReadCredits is raised, unless the
 * preference was already set.
 */
using UnityEngine;
using System;
using System.Collections;

/*
Scroll the credits
*/

public class CreditsTextScroll : MonoBehaviour 
{
	private bool 		_canScroll;
	
	private Transform _transform;
	
	private float 	_speed;
	
	private Vector3 	_startPosition;
	
	private Transform _endPoint;
	
	private Vector3 	_screenTopPoint;
	
	private Vector3 	_screenBottomPoint;
	
	private Camera 	_guiCam;
	
	/// <summary>
	/// Speed in units per second. Holding the Jump button raises it to _maxSpeed, three times
	/// faster.
	/// </summary>
	private float 	_defaultSpeed 	= 5.0f;
	
	private float	_maxSpeed		= 15.0f;
	
	private bool		_hasRead;
	
	public static event Action OnReadCredits;

	private void Awake()
	{
		_transform = 	transform;
		_endPoint = 	_transform.FindChild("_BottomPoint");
		
		_speed = _defaultSpeed;
		
		_hasRead = PlayerPrefs.GetInt("ReadCredits", 0) == 1;
	}
	
	// Use this for initialization
	void Start () 
	{
		_guiCam = 					GameObject.FindGameObjectWithTag("GuiCamera").camera;
		_startPosition = 			_transform.position;
		
		_screenTopPoint = 		ScreenPlacement.topCenter;
		_screenBottomPoint = 	ScreenPlacement.bottomCenter;
	}
	
	private void OnEnable()
	{
		MainMenuGuiManager.OnBackToOptions +=  StopScrolling;
		CreditsButtonControl.OnPressCreditsButton += StartScrolling;
	}
	
	private void OnDisable()
	{
		MainMenuGuiManager.OnBackToOptions -=  StopScrolling;
		CreditsButtonControl.OnPressCreditsButton -= StartScrolling;
	}
	
	private void StopScrolling()
	{
		_canScroll = false;
		
		StopCoroutine("ScrollPanel");
		
		_transform.position = _startPosition;
	}
	
	private void StartScrolling()
	{
		_canScroll = true;
		
		// The coroutine is started by name so that StopScrolling can stop it by the same name.
		StartCoroutine("ScrollPanel");
	}
		
	private IEnumerator ScrollPanel()
	{
		Vector3  _lastPosition 			= Vector3.zero;
		Vector3	_firstMousePosition		= Vector3.zero;
		bool		_hasTouched				= false;
		int		_loopCount				= 0;

		while(_canScroll)
		{

			// Scroll or drag only while the bottom point is still below the screen top and the
			// text has not gone under the screen bottom. Otherwise the loop falls through to the
			// restart below.
			if(_endPoint.position.y < _screenTopPoint.y)
			{
				if(_transform.position.y >= _screenBottomPoint.y)
				{
					if(Input.GetButton("Jump"))
					{
						_speed = _maxSpeed;
					}
					else
					{
						_speed = _defaultSpeed;
					}
					
					if(!Input.GetMouseButton(0))
					{
						_transform.Translate(Vector3.up * _speed * Time.deltaTime);
						
						_lastPosition = _transform.position;
						
						_hasTouched = false;
					}
					else if(Input.GetMouseButton(0))
					{
						if(!_hasTouched)
						{
							_hasTouched = true;
							_firstMousePosition = _guiCam.ScreenToWorldPoint(Input.mousePosition);
						}
						
						// The drag offset is measured from where the touch began, with x zeroed so
						// the text moves only vertically. It is added to the position from the
						// last automatic scroll frame.
						Vector3 _mousePosition = _guiCam.ScreenToWorldPoint(Input.mousePosition) - _firstMousePosition;
						_mousePosition.x = 0;
						
						_transform.position = _lastPosition + _mousePosition;	
					}
					
					yield return null;
					continue;
				}
			}
			
			
			if(!_hasRead && _loopCount == 1)
			{
				_hasRead = true;
				PlayerPrefs.SetInt("ReadCredits", 1);
				
				if (OnReadCredits != null)
				{  
					OnReadCredits();  
				}
			}
			
			Vector3 _pos = Vector3.zero;
			_pos.y = _screenBottomPoint.y;
			_transform.position = _pos;
						
			
			_loopCount++;
			
			yield return null;
		}
	}
}
