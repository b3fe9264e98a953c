// Stand-in for the attestation system's server (the real one is not in this repository).
// Usage: mono CadresServerStub.exe PORT [seed.json]
using System;
using System.IO;

namespace CadresServerStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7700;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            Server server = Server.Start(port, seed);
            Console.WriteLine("Server stand-in listening on 127.0.0.1:" + server.Port);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
