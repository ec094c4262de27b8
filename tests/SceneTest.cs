using System;
using System.IO;
using Xunit;

// The scenes share the engine's statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs typed commands as the start does, on scenes it builds, and gives back what was printed.
/// </summary>
public abstract class SceneTest
{
	private readonly StringWriter _printed = new StringWriter();
	
	protected SceneTest()
	{
		Console.SetOut(_printed);
	}
	
	protected string Run(params string[] lines)
	{
		_printed.GetStringBuilder().Clear();
		foreach (string line in lines)
		{
			Commands.Run(line);
		}
		return _printed.ToString();
	}
}
