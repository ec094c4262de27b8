using UnityEngine;

/// <summary>
/// Plays the menu's click.
/// </summary>
public class MainMenuSFX : MonoBehaviour
{
	public void PlaySFX()
	{
		GetComponent<AudioSource>().Play();
	}
}
