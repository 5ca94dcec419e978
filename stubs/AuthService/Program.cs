// Runs the authentication service stand-in on its own: AuthService.exe <base uri> serves the
// authentication and token services at the base URI (e.g. http://127.0.0.1:18096/) until Enter is
// pressed.
using System;

namespace AuthService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: AuthService.exe <base uri>");
                return 1;
            }

            using (var service = new AuthService(args[0]))
            {
                service.Start();
                Console.WriteLine("Serving {0}; press Enter to stop.", args[0]);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
