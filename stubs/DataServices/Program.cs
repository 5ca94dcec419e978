// Runs the Data Services stand-in on its own: DataServices.exe <base uri> [name=friendly name ...]
// serves the API and its drive at the base URI (e.g. http://127.0.0.1:18091/api/dataservices/),
// listing the providers given, until Enter is pressed.
using System;
using System.Linq;

namespace DataServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: DataServices.exe <base uri> [name=friendly name ...]");
                return 1;
            }

            using (var service = new DataServices(args[0]))
            {
                foreach (var provider in args.Skip(1))
                {
                    var equals = provider.IndexOf('=');
                    service.AddProvider(equals < 0 ? provider : provider.Substring(0, equals), equals < 0 ? provider : provider.Substring(equals + 1));
                }

                service.Start();
                Console.WriteLine("Serving {0}; press Enter to stop.", args[0]);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
