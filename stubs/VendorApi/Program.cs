// Stand-in for the vendor's WebRestFulService (the vendor API of the chauffeur app): the console entry.
// Usage: dotnet run --project stubs/VendorApi -- --port 5080 --data stubs/VendorApi/sample-data.json
using System;
using System.Threading;

namespace VendorApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            string dataFile = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[++i]);
                }
                else if (args[i] == "--data")
                {
                    dataFile = args[++i];
                }
            }
            if (dataFile == null)
            {
                Console.Error.WriteLine("usage: VendorApi --port N --data FILE");
                return 2;
            }

            using (var server = VendorApiServer.Start(port, dataFile))
            {
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) =>
                {
                    e.Cancel = true;
                    stop.Set();
                };
                Console.WriteLine("Vendor API listening on " + server.BaseAddress + " (Ctrl+C to stop)");
                stop.Wait();
            }
            return 0;
        }
    }
}
