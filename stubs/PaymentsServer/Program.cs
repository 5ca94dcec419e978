// Runs the payments web API stand-in on its own: PaymentsServer.exe <base uri> [<dataset id>] serves
// the API at the base URI (e.g. http://127.0.0.1:18089/api/) with one dataset until Enter is pressed.
using System;

namespace PaymentsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: PaymentsServer.exe <base uri> [<dataset id>]");
                return 1;
            }

            var dataset = args.Length > 1 ? Guid.Parse(args[1]) : Guid.NewGuid();
            using (var server = new PaymentsServer(args[0]))
            {
                server.AddDataset(dataset, "Payroll payments", "Company");
                server.Start();
                Console.WriteLine("Serving {0} with dataset {1}; press Enter to stop.", args[0], dataset);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
