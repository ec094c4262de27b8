using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Runs one typed command through the host calls of the stand-ins; what happens is what they print.
/// </summary>
public static class Commands
{
	public static void Run(string line)
	{
		string[] _words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (_words.Length > 0)
			{
				Do(_words);
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is TargetParameterCountException)
		{
			Console.WriteLine("can't read: " + line);
		}
	}
	
	private static void Do(string[] w)
	{
		switch (w[0])
		{
			case "tap":
			case "press":
			case "hold":
			case "release":
				Pointer(w[0], w[1]);
				break;
			case "key":
				// A button's name may hold spaces ("Joy Jump"); down or up comes last.
				Host.SetButton(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w.Last() == "down");
				break;
			case "axis":
				Host.SetAxis(w[1], Number(w[2]));
				break;
			case "touch":
				Host.SetTouch((TouchPhase) Enum.Parse(typeof(TouchPhase), w[1], true), Number(w[2]), Number(w[3]));
				break;
			case "mouse":
				Host.SetMouse(w[1] == "down", Number(w[2]), Number(w[3]));
				break;
			case "joystick":
				Host.SetJoysticks(w[1] == "none" ? new string[0] : new[] { w[1] });
				break;
			case "send":
				GameObject _object = Named(w[1]);
				if (_object != null)
				{
					_object.SendMessage(w[2]);
				}
				break;
			case "frames":
				for (int i = int.Parse(w[1]); i > 0; i--)
				{
					Host.Frame(w.Length > 2 ? Number(w[2]) : 0.1f);
				}
				break;
			case "call":
				Call(w[1], w.Skip(2).ToArray());
				break;
			case "show":
				Show(w[1]);
				break;
			case "scene":
				Scenes.Build(w[1]);
				break;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
		}
	}
	
	private static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
	
	private static GameObject Named(string name)
	{
		GameObject _object = Host.Objects.FirstOrDefault(o => o.name == name);
		if (_object == null)
		{
			Console.WriteLine("no object named " + name);
		}
		return _object;
	}
	
	// tap is a press, then a tap.
	private static void Pointer(string command, string name)
	{
		GameObject _object = Named(name);
		UIButton _button = _object == null ? null : _object.GetComponent<UIButton>();
		if (_button == null)
		{
			if (_object != null)
			{
				Console.WriteLine(name + " has no button");
			}
			return;
		}
		if (command == "tap" || command == "press")
		{
			_button.HandleInput(POINTER_INFO.INPUT_EVENT.PRESS, true);
		}
		if (command == "tap")
		{
			_button.HandleInput(POINTER_INFO.INPUT_EVENT.TAP, false);
		}
		if (command == "hold")
		{
			_button.HandleInput(POINTER_INFO.INPUT_EVENT.HOLD, true);
		}
		if (command == "release")
		{
			_button.HandleInput(POINTER_INFO.INPUT_EVENT.RELEASE, false);
		}
	}
	
	private static Type TypeNamed(string name)
	{
		Assembly _game = typeof(PlayerInput).Assembly;
		return _game.GetType(name) ?? _game.GetType("UnityEngine." + name);
	}
	
	// Prints what a public static check returns.
	private static void Call(string target, object[] args)
	{
		int _dot = target.LastIndexOf('.');
		Type _type = _dot < 0 ? null : TypeNamed(target.Substring(0, _dot));
		MethodInfo _method = _type == null ? null : _type.GetMethod(target.Substring(_dot + 1), BindingFlags.Public | BindingFlags.Static);
		if (_method == null)
		{
			Console.WriteLine("no public static method " + target);
			return;
		}
		Console.WriteLine(target + " = " + _method.Invoke(null, args));
	}
	
	// Prints the public fields of an object's components, or a type's public statics.
	private static void Show(string name)
	{
		GameObject _object = Host.Objects.FirstOrDefault(o => o.name == name);
		Type _type = TypeNamed(name);
		if (_object != null)
		{
			Console.WriteLine(name + (_object.activeInHierarchy ? " (active)" : " (inactive)"));
			foreach (Component c in _object.GetComponents(typeof(Component)))
			{
				Print(c.GetType(), c);
			}
		}
		else if (_type != null)
		{
			Print(_type, null);
		}
		else
		{
			Console.WriteLine("no object or type named " + name);
		}
	}
	
	private static void Print(Type type, object target)
	{
		BindingFlags _flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
		// What every component has (name, gameObject, transform) is left out.
		foreach (MemberInfo m in type.GetMembers(_flags).Where(m => !m.DeclaringType.IsAssignableFrom(typeof(Component))))
		{
			FieldInfo _field = m as FieldInfo;
			PropertyInfo _property = m as PropertyInfo;
			if (_field != null || _property != null)
			{
				Console.WriteLine("  " + type.Name + "." + m.Name + " = " + Text(_field != null ? _field.GetValue(target) : _property.GetValue(target)));
			}
		}
	}
	
	private static string Text(object value)
	{
		if (value is UnityEngine.Object)
		{
			return ((UnityEngine.Object) value).name;
		}
		if (value is float)
		{
			return ((float) value).ToString("0.##", CultureInfo.InvariantCulture);
		}
		return value == null ? "null" : value.ToString();
	}
}
