using System;
using UnityEngine;

/// <summary>
/// Builds each scene in code: the objects and components that the scripts of that scene expect,
/// named as they look them up.
/// </summary>
public static class Scenes
{
	public static void Build(string scene)
	{
		Host.Clear();
		switch (scene)
		{
			case "intro":
				Intro();
				break;
			case "menu":
				Menu();
				break;
			case "game":
				Game();
				break;
			case "end":
				Make("TheEndAnimation", typeof(TheEndAnimationEvents));
				Make("TheEndPanel", typeof(UIPanel), typeof(TheEndPanel));
				break;
			default:
				Console.WriteLine("unknown scene: " + scene);
				break;
		}
	}
	
	private static GameObject Make(string name, params Type[] components)
	{
		GameObject _object = new GameObject(name);
		foreach (Type t in components)
		{
			_object.AddComponent(t);
		}
		return _object;
	}
	
	private static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject _child = Make(name, components);
		_child.transform.parent = parent.transform;
		return _child;
	}
	
	private static void Intro()
	{
		Make("IntroManager", typeof(IntroManager));
		Make("IntroAnimation", typeof(IntroAnimationEvents));
		Make("IntroPanel_3", typeof(UIPanel), typeof(IntroPanel_3));
		Make("IntroPanel_4", typeof(UIPanel), typeof(IntroPanel_4));
		Make("SkipButton", typeof(UIButton), typeof(BoxCollider), typeof(SkipButtonControl));
		GameObject _buttons = Make("VirtualButtons");
		Child(_buttons, "JumpButton");
		Child(_buttons, "RollButton");
		_buttons.AddComponent<IntroVirtualButtonOnOff>();
	}
	
	private static void Game()
	{
		Make("Player", typeof(PlayerInput));
		Make("GameManager", typeof(GameManager));
		GameObject _buttons = Make("VirtualButtons");
		Child(_buttons, "JumpButton", typeof(UIButton), typeof(JumpButtonControl));
		Child(_buttons, "RollButton");
		_buttons.AddComponent<VirtualButtonOnOff>();
		Make("MuteTrigger", typeof(BoxCollider), typeof(MutePlayerControl));
	}
	
	private static void Menu()
	{
		Make("GuiCamera", typeof(Camera)).tag = "GuiCamera";
		RenderSettings.fogEndDistance = 500.0f;
		Make("MainMenu", typeof(MainMenuGuiManager), typeof(MainMenuManager), typeof(AudioSource), typeof(MainMenuSFX));
		Make("BlackPanel", typeof(UIPanel), typeof(BlackPanel));
		Make("BackButtonPanel", typeof(UIPanel), typeof(BackButtonPanelControl));
		Make("BackButton", typeof(UIButton), typeof(BackButtonControl));
		Make("PlayButton", typeof(UIButton), typeof(PlayButtonControl), typeof(PlayButtonFocus));
		Make("OptionsButton", typeof(UIButton), typeof(OptionsButtonControl));
		Make("GalleryButton", typeof(UIButton), typeof(GalleryButtonControl));
		Make("RemoveAdButton", typeof(UIButton), typeof(RemoveAdButtonControl));
		Make("AchievementButton", typeof(UIButton), typeof(AchievementButonControl));
		Make("QuitNoButton", typeof(UIButton), typeof(QuitNoButtonControl));
		
		Make("World_1", typeof(UIButton), typeof(World_1_ButtonControl), typeof(World_1Focus));
		Make("World_2", typeof(UIButton), typeof(World_2_ButtonControl));
		Make("World_3", typeof(UIButton), typeof(World_3_ButtonControl));
		Make("World_4", typeof(UIButton), typeof(World_4_ButtonControl));
		// Ids 0 name no button, so those sides stay empty.
		LevelButton(1, typeof(Level_1_Focus), 11, 0, 0, 21);
		LevelButton(11, typeof(Level_11_Focus), 0, 1, 0, 31);
		LevelButton(21, typeof(Level_21_Focus), 31, 0, 1, 0);
		LevelButton(31, typeof(Level_31_Focus), 0, 21, 11, 0);
		
		Make("MusicOnOffButton", typeof(MusicOnOffButtonFocus));
		Make("CreditsButton", typeof(UIButton), typeof(CreditsButtonControl));
		Make("CreditsPanel", typeof(UIPanel), typeof(CreditsPanel));
		GameObject _credits = Make("CreditsText");
		Child(_credits, "_BottomPoint").transform.position = new Vector3(0, -40, 0);
		_credits.AddComponent<CreditsTextScroll>();
		Make("ResetButton", typeof(UIButton), typeof(ResetGameButtonControl));
		Make("NoButton", typeof(UIButton), typeof(NoButtonControl), typeof(NoButtonFocus));
		Make("FacebookButton", typeof(UIButton), typeof(FacebooktwitterLink)).GetComponent<FacebooktwitterLink>().link = FacebooktwitterLink.Link.Facebook;
		Make("TwitterButton", typeof(UIButton), typeof(FacebooktwitterLink)).GetComponent<FacebooktwitterLink>().link = FacebooktwitterLink.Link.Twitter;
		
		Make("ImageGallery", typeof(UIButton), typeof(ImageGalleryButtonControl), typeof(ImageGalleryFocus));
		Make("AudioGalleryButton", typeof(UIButton), typeof(AudioGalleryButtonControl));
		Make("AudioGalleryPanel", typeof(UIPanel), typeof(AudioGalleryPanel));
		Make("AudioContent_1", typeof(AudioContent_1_Focus));
		Make("ImageContent_1", typeof(ImageContent_1_Focus));
	}
	
	private static void LevelButton(int id, Type focus, int right, int left, int up, int down)
	{
		CompassObjectFinder _finder = Make("LevelButton_" + id, focus, typeof(UIGamepadCompass), typeof(CompassObjectFinder)).GetComponent<CompassObjectFinder>();
		_finder.nextRightId = right;
		_finder.nextLeftId = left;
		_finder.nextUpId = up;
		_finder.nextDownId = down;
	}
}
