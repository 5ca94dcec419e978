// Runs the tax authority's gateway stand-in on its own:
// HmrcGateway.exe <base uri> <sender id> <password> serves the transaction engine at the base URI
// (e.g. http://127.0.0.1:18091/submission) for that gateway user until Enter is pressed.
using System;

namespace HmrcGateway
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: HmrcGateway.exe <base uri> <sender id> <password>");
                return 1;
            }

            using (var gateway = new HmrcGateway(args[0]))
            {
                gateway.AddUser(args[1], args[2]);
                gateway.Start();
                Console.WriteLine("Serving {0}; press Enter to stop.", args[0]);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
