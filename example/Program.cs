// dotnet run --project example [SCENE]: starts the game at the title (or SCENE) and reads input lines.
using System;

public static class Program {
	public static void Main (string[] args) {
		host.start (args.Length > 0 ? args[0] : "title");
		string line;
		while ((line = Console.ReadLine ()) != null)
			if (!host.line (line)) return;
		host.quit ();
	}
}
