// Runs the Data Services stand-in on its own: DataServices.exe <base uri> serves the API and its
// drive at the base URI (e.g. http://127.0.0.1:18091/api/dataservices/) until Enter is pressed.
using System;

namespace DataServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: DataServices.exe <base uri>");
                return 1;
            }

            using (var service = new DataServices(args[0]))
            {
                service.Start();
                Console.WriteLine("Serving {0}; press Enter to stop.", args[0]);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
