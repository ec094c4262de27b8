using UnityEngine;

/// <summary>
/// Opens the menu's links and shows the achievements when their button is pressed.
/// </summary>
public class MainMenuManager : MonoBehaviour
{
	private void OnEnable()
	{
		AchievementButonControl.OnPressAchievementButton += ShowAchievements;
	}
	
	private void OnDisable()
	{
		AchievementButonControl.OnPressAchievementButton -= ShowAchievements;
	}
	
	public void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}
	
	private void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}
}
