// The Unity player's part and no more (see Player.cs): loads the first scene, runs frames at a steady
// rate and reads commands from standard input, one a line, between frames; the end of standard
// input ends the program as quit does. `dotnet run --project stubs/Player`, with the game server
// stand-in running (`dotnet run --project stubs/GameServer`); `-- --platform Android` runs it as the
// player built for Android (by default it is this machine's desktop player).
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int option = Array.IndexOf(args, "--platform");
			if (option >= 0 && option + 1 < args.Length)
				UnityEngine.Application.platform = Enum.Parse<UnityEngine.RuntimePlatform>(args[option + 1]);
			Player player = new Player(Console.Out);
			BlockingCollection<string> commands = new BlockingCollection<string>();

			Thread reader = new Thread(() =>
			{
				string line;
				while ((line = Console.In.ReadLine()) != null)
					commands.Add(line);
				commands.CompleteAdding();
			});
			reader.IsBackground = true;

			player.LoadFirstScene();
			reader.Start();

			while (!player.QuitRequested)
			{
				string line;
				if (commands.TryTake(out line))
				{
					if (!player.Execute(line))
						break;
					continue;
				}
				if (commands.IsCompleted)
					break;
				player.RunFrame();
			}

			Console.Out.Flush();
			// The client's sockets may still hold threads of their own; the player's end is the end.
			Environment.Exit(0);
			return 0;
		}
	}
}
