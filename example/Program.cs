// Starts the game on AnaMenu and reads commands from standard input, one a line.
using System;
using UnityEngine;

Host.Start();
Console.Write(Host.Screen());
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
	Console.WriteLine("> " + line);
	try { Console.Write(Host.Run(line)); }
	catch (Exception e) { Console.WriteLine("error: " + e.Message); }
}
if (Engine.quit) Console.WriteLine("quit");
