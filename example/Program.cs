// The start: does Unity's part. Builds the scene named on the command line (intro, menu, game or
// end), then runs typed commands, one a line, until input ends.
using System;

Scenes.Build(args.Length > 0 ? args[0] : "menu");

string line;
while ((line = Console.ReadLine()) != null)
{
	Commands.Run(line);
}
