/*
 * Tests the main menu's state machine. Taps, keys and drags move MainMenuGuiManager between menu
 * states, and each test asserts three things: the panel, focus and audio lines printed, the
 * resulting menuState, and RenderSettings.fogEndDistance. Fog is asserted at 500 on the default
 * menu and quit prompt, 350 one level down, and 250 on second-level screens. The credits tests
 * also track the scrolling text's height and the static read-credits event.
 */
using System;
using UnityEngine;
using Xunit;
using State = MainMenuGuiManager.MenuState;

public class MenuTests : SceneTest
{
	public MenuTests()
	{
		Run("scene menu", "frames 1");
	}
	
	private static State MenuState
	{
		get { return UnitySingleton<MainMenuGuiManager>.Instance.menuState; }
	}
	
	private static float CreditsY
	{
		get { return GameObject.Find("CreditsText").transform.position.y; }
	}
	
	/// <summary>
	/// Splits on '|' and checks each piece as a substring, so neither order nor extra lines are
	/// checked; an empty piece always passes, which the purchase case relies on.
	/// </summary>
	private static void AssertPrinted(string lines, string printed)
	{
		foreach (string line in lines.Split('|'))
		{
			Assert.Contains(line, printed);
		}
	}
	
	[Theory]
	[InlineData("PlayButton", State.WorldSelection, "Focus: World_1")]
	[InlineData("OptionsButton", State.Options, "Focus: MusicOnOffButton")]
	[InlineData("GalleryButton", State.GallerySelection, "Focus: ImageGallery")]
	[InlineData("RemoveAdButton", State.Purchasing, "")]
	public void ForwardFromTheDefaultMenu(string button, State state, string focus)
	{
		AssertPrinted("BackButtonPanel: Bring In Back|BlackPanel: Bring In Forward|MainMenu: AudioSource.Play|" + focus, Run("tap " + button));
		Assert.Equal(state, MenuState);
		// Right after the tap the fog lies strictly between the two levels, so it eases over
		// frames; after four more it is exactly 350.
		Assert.InRange(RenderSettings.fogEndDistance, 351f, 499f);
		Run("frames 4");
		Assert.Equal(350f, RenderSettings.fogEndDistance);
	}
	
	[Theory]
	[InlineData("PlayButton", "World_1", State.LevelSelection, "Focus: LevelButton_1")]
	[InlineData("PlayButton", "World_2", State.LevelSelection, "Focus: LevelButton_11")]
	[InlineData("PlayButton", "World_3", State.LevelSelection, "Focus: LevelButton_21")]
	[InlineData("PlayButton", "World_4", State.LevelSelection, "Focus: LevelButton_31")]
	[InlineData("OptionsButton", "CreditsButton", State.Credits, "CreditsPanel: Bring In Forward")]
	[InlineData("OptionsButton", "ResetButton", State.ResetGame, "Focus: NoButton")]
	[InlineData("GalleryButton", "AudioGalleryButton", State.AudioGallery, "AudioGalleryPanel: Bring In Forward|Focus: AudioContent_1")]
	[InlineData("GalleryButton", "ImageGallery", State.ImageGallery, "Focus: ImageContent_1")]
	public void SecondLevelScreens(string first, string second, State state, string shown)
	{
		Run("tap " + first, "frames 4");
		AssertPrinted("BlackPanel: Dismiss Forward|MainMenu: AudioSource.Play|" + shown, Run("tap " + second, "frames 4"));
		Assert.Equal(state, MenuState);
		Assert.Equal(250f, RenderSettings.fogEndDistance);
	}
	
	/// <summary>
	/// Back from a first-level screen returns to Default at fog 500; back from a second-level
	/// screen returns to its parent at 350.
	/// </summary>
	[Theory]
	[InlineData("tap PlayButton", State.Default, 500f, "BlackPanel: Bring In Back|BackButtonPanel: Dismiss Back|Focus: PlayButton")]
	[InlineData("tap OptionsButton", State.Default, 500f, "BackButtonPanel: Dismiss Back|Focus: PlayButton")]
	[InlineData("tap GalleryButton", State.Default, 500f, "BackButtonPanel: Dismiss Back|Focus: PlayButton")]
	[InlineData("tap RemoveAdButton", State.Default, 500f, "BackButtonPanel: Dismiss Back|Focus: PlayButton")]
	[InlineData("tap PlayButton|tap World_4", State.WorldSelection, 350f, "BlackPanel: Dismiss Back|Focus: World_1")]
	[InlineData("tap OptionsButton|tap CreditsButton", State.Options, 350f, "CreditsPanel: Dismiss Back|Focus: MusicOnOffButton")]
	[InlineData("tap OptionsButton|tap ResetButton", State.Options, 350f, "BlackPanel: Dismiss Back|Focus: MusicOnOffButton")]
	[InlineData("tap GalleryButton|tap AudioGalleryButton", State.GallerySelection, 350f, "AudioGalleryPanel: Dismiss Back|Focus: ImageGallery")]
	[InlineData("tap GalleryButton|tap ImageGallery", State.GallerySelection, 350f, "BlackPanel: Dismiss Back|Focus: ImageGallery")]
	public void BackGoesOneLevelUp(string taps, State state, float fog, string shown)
	{
		// Each '|' piece becomes its own command.
		Run(taps.Split('|'));
		Run("frames 4");
		AssertPrinted(shown, Run("tap BackButton", "frames 4"));
		Assert.Equal(state, MenuState);
		Assert.Equal(fog, RenderSettings.fogEndDistance);
	}
	
	[Fact]
	public void DecliningTheResetGoesBackToTheOptions()
	{
		Run("tap OptionsButton", "tap ResetButton", "frames 4");
		// The restored focus is followed by the click sound as the last output.
		Assert.EndsWith("Focus: MusicOnOffButton\nMainMenu: AudioSource.Play\n", Run("tap NoButton", "frames 4"));
		Assert.Equal(State.Options, MenuState);
		Assert.Equal(350f, RenderSettings.fogEndDistance);
	}
	
	[Fact]
	public void EscapeOpensTheQuitPromptOnTheDefaultMenuOnly()
	{
		// Escape on the default menu opens the quit prompt; the same key from Options leaves the
		// state unchanged.
		Assert.Equal("BlackPanel: Bring In Forward\n", Run("key Escape down", "frames 4"));
		Assert.Equal(State.QuitGame, MenuState);
		Assert.Equal(350f, RenderSettings.fogEndDistance);
		Run("tap QuitNoButton", "frames 4");
		Assert.Equal(State.Default, MenuState);
		Assert.Equal(500f, RenderSettings.fogEndDistance);
		Run("tap OptionsButton", "key Escape down", "frames 4");
		Assert.Equal(State.Options, MenuState);
	}
	
	[Fact]
	public void ATapOutsideTheButtonsStateDoesNothing()
	{
		// Buttons of other states print nothing and leave the menu on Default.
		Assert.Equal("", Run("tap CreditsButton", "tap NoButton", "tap QuitNoButton", "frames 4"));
		Assert.Equal(State.Default, MenuState);
	}
	
	[Fact]
	public void CreditsScrollFasterWithJumpFollowADragAndGoBackOnBack()
	{
		Run("tap OptionsButton", "tap CreditsButton");
		float start = CreditsY;
		// Two frames raise the credits by 10; one frame with jump held adds 15.
		Run("frames 2 1");
		Assert.Equal(start + 10, CreditsY, 3);
		Run("key Jump down", "frames 1 1", "key Jump up");
		Assert.Equal(start + 25, CreditsY, 3);
		// The pointer falls 60 units over two frames and the text falls exactly 60, from +25 to
		// -35, so a drag replaces the automatic scroll.
		Run("mouse down 240 160", "frames 1 1", "mouse down 240 100", "frames 1 1", "mouse up 240 100");
		Assert.Equal(start - 35, CreditsY, 3);
		// Back resets the credits to exactly 0 within two frames.
		Run("tap BackButton", "frames 2 1");
		Assert.Equal(0f, CreditsY);
	}
	
	[Fact]
	public void CreditsWrapToTheBottomAndAreMarkedReadAtTheSecondWrapOnce()
	{
		int read = 0;
		Action counted = () => read++;
		CreditsTextScroll.OnReadCredits += counted;
		try
		{
			// The saved flag is cleared and the scene reloaded, so the read state starts fresh.
			PlayerPrefs.SetInt("ReadCredits", 0);
			// After 41 frames the text has wrapped to -160 without being marked read.
			Run("scene menu", "frames 1", "tap OptionsButton", "tap CreditsButton", "frames 41 1");
			Assert.Equal(-160f, CreditsY);
			Assert.Equal(0, read);
			// The second wrap, 73 frames later, fires the event once and saves the flag; a third
			// wrap fires nothing more.
			Run("frames 73 1");
			Assert.Equal(-160f, CreditsY);
			Assert.Equal(1, read);
			Assert.Equal(1, PlayerPrefs.GetInt("ReadCredits", 0));
			Run("frames 73 1");
			Assert.Equal(1, read);
		}
		finally
		{
			CreditsTextScroll.OnReadCredits -= counted;
		}
	}
	
	[Fact]
	public void SocialButtonsOpenTheAddressesOfTheDataFile()
	{
		// Each tap prints one OpenURL line in tap order, and the exact match rules out any other
		// output.
		Assert.Equal("Application.OpenURL https://www.facebook.com/\nApplication.OpenURL https://twitter.com/\n", Run("tap FacebookButton", "tap TwitterButton"));
	}
	
	[Fact]
	public void AchievementsShowOnTheDefaultMenuOnly()
	{
		Assert.Equal("Social.ShowAchievementsUI\nMainMenu: AudioSource.Play\n", Run("tap AchievementButton"));
		Run("tap OptionsButton");
		// Outside the default menu the achievement button prints nothing.
		Assert.Equal("", Run("tap AchievementButton"));
	}
	
	[Fact]
	public void LevelCompassesLinkToTheActiveButtonOfEachId()
	{
		Run("scene menu");
		// With LevelButton_31 inactive before the first frame, LevelButton_21 gets no downward
		// link, while LevelButton_1 still links right to 11 and down to 21.
		GameObject.Find("LevelButton_31").SetActive(false);
		AssertPrinted("nextRight = null|nextLeft = null|nextUp = LevelButton_1|nextDown = null", Run("frames 1", "show LevelButton_21"));
		AssertPrinted("nextRight = LevelButton_11|nextDown = LevelButton_21", Run("show LevelButton_1"));
	}
}
