// Runs the ESS portal stand-in on its own: EssPortal.exe <base uri> serves the portal's API and
// its drive at the base URI (e.g. http://127.0.0.1:18090/) until Enter is pressed.
using System;

namespace EssPortal
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: EssPortal.exe <base uri>");
                return 1;
            }

            using (var portal = new EssPortal(args[0]))
            {
                portal.Start();
                Console.WriteLine("Serving {0}; press Enter to stop.", args[0]);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
