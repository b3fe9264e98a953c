// Stand-in for the attestation system's server (the real one is not in this repository).
// It answers the client's messages, listed in PROTOCOL.md, from its own data held in memory,
// starting from a small seed file. One JSON object per line over TCP, UTF-8.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CadresServerStub
{
    public class Server
    {
        private readonly TcpListener listener;
        private readonly Store store;

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        private Server(int port, string seedPath)
        {
            store = new Store(JObject.Parse(File.ReadAllText(seedPath, Encoding.UTF8)));
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>Starts listening on 127.0.0.1; port 0 takes a free one.</summary>
        public static Server Start(int port, string seedPath)
        {
            Server server = new Server(port, seedPath);
            server.listener.Start();
            new Thread(server.Accept) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            Session session = new Session();
            UTF8Encoding utf8 = new UTF8Encoding(false);
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, utf8);
                    StreamWriter writer = new StreamWriter(stream, utf8) { NewLine = "\n", AutoFlush = true };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        JObject reply = null;
                        try
                        {
                            lock (store)
                                reply = store.Handle(session, JObject.Parse(line));
                        }
                        catch (Exception ex) when (!(ex is IOException))
                        {
                            Console.Error.WriteLine("Bad request " + line + ": " + ex.Message);
                        }
                        if (reply != null)
                            writer.WriteLine(reply.ToString(Formatting.None));
                    }
                }
                catch (IOException) { }
            }
        }
    }
}
