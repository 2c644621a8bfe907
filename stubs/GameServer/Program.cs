// A plain stand-in for the game's servers (login, session and lobby) on this machine only, so the
// client's code can run: `dotnet run --project stubs/GameServer [-- --port 41642 --world world.json]`
// (`--replay-port 41643`: the replay downloads; `--match-minute 60`: the real seconds a match minute
// lasts).
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace gameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int nPort = GameServer.DefaultPort;
            int nReplayPort = ReplayServer.DefaultPort;
            string worldPath = Path.Combine(AppContext.BaseDirectory, "world.json");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    nPort = int.Parse(args[i + 1]);
                else if (args[i] == "--replay-port")
                    nReplayPort = int.Parse(args[i + 1]);
                else if (args[i] == "--world")
                    worldPath = args[i + 1];
                else if (args[i] == "--match-minute")
                    World.MatchMinuteSeconds = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
                else
                {
                    Console.Error.WriteLine("usage: GameServer [--port 41642] [--replay-port 41643] [--world world.json] [--match-minute 60]");
                    return 2;
                }
            }

            World world = World.Load(worldPath);
            var server = new GameServer(world, Console.Out);
            server.Start(nPort);
            var replays = new ReplayServer(world, Console.WriteLine);
            replays.Start(nReplayPort);

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.Wait();
            server.Stop();
            replays.Stop();
            return 0;
        }
    }
}
