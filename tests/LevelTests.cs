/*
 * Tests PlayerInput in the game scene, which the constructor loads and runs for one frame. Each
 * test feeds keys, axes, touches or triggers through Run and then reads the static PlayerInput
 * flags and methods. Since those flags are shared statics, some tests set them directly to reach a
 * case.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	public LevelTests()
	{
		Run("scene game", "frames 1");
	}
	
	/// <summary>
	/// Runs one command and reads the roll flag right after it, so each call checks what that
	/// single input leaves.
	/// </summary>
	private bool RollAfter(string input)
	{
		Run(input);
		return PlayerInput.RollButtonDown();
	}
	
	[Fact]
	public void TheJumpButtonsFirstPressStartsTheLevelThenItJumps()
	{
		// The first press only starts the level and enables the joy button; jump still reads
		// false, so a release and a second press are needed to jump.
		Run("press JumpButton");
		Assert.True(UnitySingleton<GameManager>.Instance.levelHasStarted);
		Assert.True(PlayerInput.canUseJoyButton);
		Assert.False(PlayerInput.JumpButtonDown() || PlayerInput.JumpButtonHold());
		Run("release JumpButton", "press JumpButton");
		Assert.True(PlayerInput.JumpButtonDown() && PlayerInput.JumpButtonHold());
		Run("hold JumpButton");
		Assert.False(PlayerInput.JumpButtonDown());
		Assert.True(PlayerInput.JumpButtonHold());
		Run("release JumpButton");
		Assert.False(PlayerInput.JumpButtonDown() || PlayerInput.JumpButtonHold());
	}
	
	[Fact]
	public void JumpAndStopKeysAndTheStopRelease()
	{
		Run("key Jump down", "key Stop down");
		Assert.True(PlayerInput.JumpButtonDown() && PlayerInput.JumpButtonHold() && PlayerInput.StopButtonDown() && PlayerInput.StopButtonHold());
		Run("frames 1");
		// One frame later the one-shot down flags are clear while the holds remain.
		Assert.False(PlayerInput.JumpButtonDown() || PlayerInput.StopButtonDown() || PlayerInput.StopButtonRelease());
		Assert.True(PlayerInput.JumpButtonHold() && PlayerInput.StopButtonHold());
		Run("key Stop up");
		Assert.True(PlayerInput.StopButtonRelease());
		Run("frames 1");
		Assert.False(PlayerInput.StopButtonRelease());
		// With the release flag set, a held stop still blocks the release; once the hold is
		// cleared, the release reads true once and the very next read is false.
		PlayerInput.stopButtonRelease = true;
		PlayerInput.stopButtonHold = true;
		Assert.False(PlayerInput.StopButtonRelease());
		PlayerInput.stopButtonHold = false;
		Assert.True(PlayerInput.StopButtonRelease());
		Assert.False(PlayerInput.StopButtonRelease());
	}
	
	[Fact]
	public void TheRollAxisRollsOncePerPushAndTheRollButtonOnItsPress()
	{
		// Trace: -0.5 rolls; -0.5 again does not; -0.1 neither rolls nor re-arms, so the next -0.5
		// still fails; only 0 re-arms, and then -0.5 rolls again.
		Assert.True(RollAfter("axis Roll -0.5"));
		Assert.False(RollAfter("axis Roll -0.5"));
		Assert.False(RollAfter("axis Roll -0.1"));
		Assert.False(RollAfter("axis Roll -0.5"));
		Assert.False(RollAfter("axis Roll 0"));
		Assert.True(RollAfter("axis Roll -0.5"));
		Assert.True(RollAfter("key Roll down"));
		// A roll key press rolls once and is gone after one frame.
		Assert.False(RollAfter("frames 1"));
	}
	
	[Fact]
	public void ASwipeDownRollsOnlyAfterAnEarlierTouchEndedAndWithNoJumpOrStopHeld()
	{
		// A 60-unit downward move does not roll, because no touch has ended before it.
		Assert.False(RollAfter("touch began 100 200"));
		Assert.False(RollAfter("touch moved 100 140"));
		Assert.False(RollAfter("touch ended 100 140"));
		Assert.False(RollAfter("touch began 100 200"));
		// Trace from 200: a move to 151 (49 units) does not roll, while 150 (50 units) does.
		Assert.False(RollAfter("touch moved 100 151"));
		Assert.True(RollAfter("touch moved 100 150"));
		Assert.False(RollAfter("touch ended 100 150"));
		Assert.False(RollAfter("touch began 100 200"));
		// A held stop blocks the roll even for a 100-unit swipe.
		PlayerInput.stopButtonHold = true;
		Assert.False(RollAfter("touch moved 100 100"));
	}
	
	[Fact]
	public void JoyButtonsReadTheirJoyNameAndEscapeItsKey()
	{
		// The plain Jump key does not count as the joy Jump button, while the joy-named Stop key
		// does.
		Run("key Jump down", "key Joy Stop down", "key Escape down");
		Assert.False(PlayerInput.JoyButtonDown("Jump"));
		Assert.True(PlayerInput.JoyButtonDown("Stop"));
		Assert.True(PlayerInput.EscapeButtonDown());
	}
	
	[Fact]
	public void TheMuteTriggerTurnsTheControlChecksOff()
	{
		// After the mute trigger is entered, every check reads false, including the Stop release
		// below.
		Run("send MuteTrigger OnTriggerEnter", "key Jump down", "key Stop down", "axis Roll -1");
		Assert.False(PlayerInput.JumpButtonDown() || PlayerInput.JumpButtonHold() || PlayerInput.StopButtonDown() || PlayerInput.StopButtonHold() || PlayerInput.RollButtonDown());
		Run("key Stop up");
		Assert.False(PlayerInput.StopButtonRelease());
	}
	
	[Fact]
	public void TheLevelsJoystickCheckShowsTheVirtualButtons()
	{
		Run("scene game");
		GameObject.Find("JumpButton").SetActive(false);
		// Deactivated objects are not found by GameObject.Find; the level's joystick check
		// reactivates the button only on the second frame after load.
		Run("frames 1");
		Assert.Null(GameObject.Find("JumpButton"));
		Run("frames 1");
		Assert.NotNull(GameObject.Find("JumpButton"));
		Assert.False(PlayerInput.joystickConnected);
	}
	
	[Fact]
	public void TheEndAnimationsEventsBringThePanelInAndEndTheGame()
	{
		int ended = 0;
		Action counted = () => ended++;
		// The events are static, so the handler is removed in finally even when an assertion
		// fails, keeping later tests' counts clean.
		TheEndAnimationEvents.OnEndOfGame += counted;
		TheEndAnimationEvents.OnDestroyFX += counted;
		try
		{
			Assert.Equal("TheEndPanel: Bring In Back\n", Run("scene end", "frames 1", "send TheEndAnimation BringInBack"));
			Run("send TheEndAnimation LoadMainMenu", "send TheEndAnimation DestroyFX");
			// One count from each of the two events.
			Assert.Equal(2, ended);
		}
		finally
		{
			TheEndAnimationEvents.OnEndOfGame -= counted;
			TheEndAnimationEvents.OnDestroyFX -= counted;
		}
	}
}
