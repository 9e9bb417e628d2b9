using System;

// dotnet run --project play: scene 0 with the PlayerPrefs file "PlayerPrefs.txt" of the current
// directory, then the commands of standard input, one a line.
return new Host("PlayerPrefs.txt", Environment.TickCount).Run(Console.In, Console.Out);
