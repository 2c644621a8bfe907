// A plain stand-in for the game's replay download server: on 127.0.0.1 only, answers
// GET <any path>?serialGame=G&serialMatch=M with the whole broadcast of that played match of the
// world (World.MatchEvents), the file the client saves as its replay; anything else is 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace gameServer
{
    public class ReplayServer
    {
        /// <summary>
        /// The port of the replay address in the client's settings (config/client.xml).
        /// </summary>
        public const int DefaultPort = 41643;

        readonly World m_world;
        readonly Action<string> m_log;
        TcpListener m_listener;

        public ReplayServer(World world, Action<string> log)
        {
            m_world = world;
            m_log = log;
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 at the port (0 takes a free one) and returns the port.
        /// </summary>
        public int Start(int nPort)
        {
            m_listener = new TcpListener(IPAddress.Loopback, nPort);
            m_listener.Start();
            int port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            m_log("replay server stand-in listening on 127.0.0.1:" + port);
            Task.Run(Accept);
            return port;
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await m_listener.AcceptTcpClientAsync();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                _ = Task.Run(() => Answer(client));
            }
        }

        void Answer(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine() ?? string.Empty;
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    byte[] body = Replay(requestLine);
                    string status = body == null ? "404 Not Found" : "200 OK";
                    body = body ?? new byte[0];
                    m_log("   replay " + requestLine + ": " + status + ", " + body.Length + " bytes");
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        /// <summary>
        /// The replay a request line ("GET /replay?serialGame=5001&serialMatch=6001 HTTP/1.1")
        /// asks for, or null.
        /// </summary>
        byte[] Replay(string requestLine)
        {
            string[] parts = requestLine.Split(' ');
            int query = parts.Length > 1 && parts[0] == "GET" ? parts[1].IndexOf('?') : -1;
            if (query < 0)
                return null;
            var values = new Dictionary<string, long>();
            foreach (string pair in parts[1].Substring(query + 1).Split('&'))
            {
                string[] nameValue = pair.Split('=');
                long value;
                if (nameValue.Length == 2 && long.TryParse(nameValue[1], out value))
                    values[nameValue[0]] = value;
            }
            long serialGame, serialMatch;
            if (!values.TryGetValue("serialGame", out serialGame) || !values.TryGetValue("serialMatch", out serialMatch))
                return null;
            lock (m_world)
            {
                World.Match match = m_world.FindMatch(serialGame, serialMatch);
                if (match == null || !match.Played)
                    return null;
                float end = World.MatchSeconds;
                return m_world.MatchEvents(match, 0, ref end, int.MaxValue);
            }
        }
    }
}
