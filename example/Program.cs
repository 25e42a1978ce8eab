// Starts the game and reads a player's commands, one a line: `tap NAME` or `wait`; the end of input ends it.
using System;

Host.Start();
Console.WriteLine(Host.Run("wait"));
for (string line; (line = Console.ReadLine()) != null;)
    if (line.Trim() != "")
        Console.WriteLine(Host.Run(line.Trim()));
