using UnityEngine;

/// <summary>
/// Gives the scene's component of type T, looked up once and again after the scene changed.
/// </summary>
public class UnitySingleton<T> where T : MonoBehaviour
{
	private static T _instance;
	
	public static T Instance
	{
		get
		{
			// A component of a cleared scene compares equal to null, so it is looked up again.
			if (_instance == null)
			{
				_instance = (T) Object.FindObjectOfType(typeof(T));
			}
			
			return _instance;
		}
	}
}
