// Runs the wage verification web API stand-in on its own: WageVerificationApi.exe <base uri>
// serves the API at the base URI (e.g. http://127.0.0.1:18095/) until Enter is pressed.
using System;

namespace WageVerificationApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: WageVerificationApi.exe <base uri>");
                return 1;
            }

            using (var api = new WageVerificationApi(args[0]))
            {
                api.Start();
                Console.WriteLine("Serving {0}; press Enter to stop.", args[0]);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
