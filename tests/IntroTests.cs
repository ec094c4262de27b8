/*
 * Checks the intro scene through typed commands: animation events bring subtitle panels in and
 * time dismisses them, the skip button loads the main menu once, and the joystick state decides
 * whether the virtual buttons and skip collider stay.
 */
using UnityEngine;
using Xunit;

public class IntroTests : SceneTest
{
	public IntroTests()
	{
		Run("scene intro");
	}
	
	[Theory]
	[InlineData("GetThirdText", "IntroPanel_3")]
	[InlineData("GetFourthText", "IntroPanel_4")]
	public void SubtitlesComeInOnTheirEventAndLeaveAfterTheirTime(string animationEvent, string panel)
	{
		// Only the bring-in line is printed across this whole batch, so the panel stays up until
		// the next step prints its dismiss.
		Assert.Equal(panel + ": Bring In Back\n", Run("frames 1", "send IntroAnimation " + animationEvent, "frames 4 1", "frames 1 0.1"));
		Assert.Equal(panel + ": Dismiss Back\n", Run("frames 1 0.2"));
	}
	
	[Fact]
	public void SkipLoadsTheMainMenuOnce()
	{
		// The second press must print nothing, so the exact match allows one level load.
		Assert.Equal("Application.LoadLevel MainMenu\n", Run("frames 1", "press SkipButton", "press SkipButton"));
	}
	
	[Theory]
	[InlineData("joystick Pad", false)]
	[InlineData("joystick none", true)]
	public void AJoystickHidesTheVirtualButtonsAndTheSkipCollider(string joystick, bool shown)
	{
		GameObject.Find("JumpButton").SetActive(!shown);
		BoxCollider collider = GameObject.Find("SkipButton").GetComponent<BoxCollider>();
		collider.enabled = !shown;
		Run(joystick, "frames 1");
		// The first frame leaves the opposite state set above untouched; the joystick check takes
		// effect only on the second.
		Assert.Equal(!shown, collider.enabled);
		Run("frames 1");
		Assert.Equal(shown, collider.enabled);
		Assert.Equal(shown, GameObject.Find("JumpButton") != null);
		Assert.Equal(shown, GameObject.Find("RollButton") != null);
	}
}
