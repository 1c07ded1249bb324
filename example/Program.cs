// The host: builds the scene, lets ApplicationController start the game (the title), then reads typed commands
// from standard input, one a line (see Commands.cs). Input from a file or a pipe is echoed as "> command".
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scene.Build();
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (Console.IsInputRedirected && line.Trim() != "") Engine.Print("> " + line.Trim());
			if (Commands.Run(line) == null) break;
		}
	}
}
