// The start: dotnet run --project host [--screen WIDTHxHEIGHT] [--data DIR], then commands on
// standard input, one a line: tap X Y, wait S, key escape, screen.
using System;
using Host;

int width = 1024, height = 768;
string data = "save";
for (int i = 0; i < args.Length; i += 2)
{
	if (i + 1 == args.Length)
	{
		Console.Error.WriteLine(args[i] + " needs a value");
		return 2;
	}
	if (args[i] == "--data") data = args[i + 1];
	else if (args[i] == "--screen")
	{
		string[] size = args[i + 1].Split('x');
		if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height) || width <= 0 || height <= 0)
		{
			Console.Error.WriteLine("--screen takes WIDTHxHEIGHT, such as 1280x720");
			return 2;
		}
	}
	else
	{
		Console.Error.WriteLine("unknown option " + args[i] + " (--screen WIDTHxHEIGHT, --data DIR)");
		return 2;
	}
}
Game game = new Game(width, height, data, Console.Out);
string line;
while (!game.HasQuit && (line = Console.ReadLine()) != null) game.Run(line);
return 0;
