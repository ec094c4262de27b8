// Stand-in for the EZ GUI toolkit, which can't be had here: only what the scripts in src/ call,
// written from those callers. A button hands the host's pointer events to its delegates; a panel
// prints each transition it runs and ends it at once; the gamepad manager prints what it focuses.
using System;
using UnityEngine;

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

public interface IUIObject
{
	void AddInputDelegate(EZInputDelegate del);
}

public struct POINTER_INFO
{
	public enum INPUT_EVENT
	{
		PRESS,
		HOLD,
		TAP,
		RELEASE,
		RELEASE_OFF
	}
	
	public INPUT_EVENT evt;
	
	public bool active;
}

public class UIButton : MonoBehaviour, IUIObject
{
	private EZInputDelegate _inputDelegates;
	
	public void AddInputDelegate(EZInputDelegate del)
	{
		_inputDelegates += del;
	}
	
	// The host's call: a pointer event on this control.
	public void HandleInput(POINTER_INFO.INPUT_EVENT evt, bool active)
	{
		POINTER_INFO _ptr = new POINTER_INFO { evt = evt, active = active };
		if (_inputDelegates != null)
		{
			_inputDelegates(ref _ptr);
		}
	}
}

public class EZTransition
{
	internal readonly string name;
	
	private Action<EZTransition> _endDelegates;
	
	internal EZTransition(string name)
	{
		this.name = name;
	}
	
	public void AddTransitionEndDelegate(Action<EZTransition> del)
	{
		_endDelegates += del;
	}
	
	internal void End()
	{
		if (_endDelegates != null)
		{
			_endDelegates(this);
		}
	}
}

public class UIPanel : MonoBehaviour
{
	private readonly EZTransition[] _transitions =
	{
		new EZTransition("Bring In Forward"),
		new EZTransition("Bring In Back"),
		new EZTransition("Dismiss Forward"),
		new EZTransition("Dismiss Back")
	};
	
	public EZTransition GetTransition(int index)
	{
		return _transitions[index];
	}
	
	public void StartTransition(string transName)
	{
		Console.WriteLine(name + ": " + transName);
		Array.Find(_transitions, t => t.name == transName).End();
	}
}

public class UIManager
{
	public static readonly UIManager instance = new UIManager();
	
	public bool blockInput;
}

public class UIGamepadManager
{
	public static readonly UIGamepadManager instance = new UIGamepadManager();
	
	public void HoverFocusTo(GameObject target)
	{
		Console.WriteLine("Focus: " + target.name);
	}
}

public class UIGamepadCompass : MonoBehaviour
{
	public GameObject nextRight;
	public GameObject nextLeft;
	public GameObject nextUp;
	public GameObject nextDown;
}
