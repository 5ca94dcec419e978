// Runs the stand-ins for the online business services on their own:
// ConnectedServices.exe <base uri> serves the employee records service at <base>/erm/, the
// organisation service at <base>/organisation/, the documents service at <base>/documents/ and
// account provisioning at <base>/bridge/ (e.g. http://127.0.0.1:18100/) until Enter is pressed.
// The HR module's options name these addresses (SageErmUrl, SageOrgUrl, SageDocumentsUrl,
// SageConnectedBridgeUrl).
using System;

namespace ConnectedServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: ConnectedServices.exe <base uri>");
                return 1;
            }

            var baseUri = args[0].EndsWith("/") ? args[0] : args[0] + "/";
            using (var erm = new ErmServer(baseUri + "erm/"))
            using (var organisation = new OrganisationServer(baseUri + "organisation/"))
            using (var documents = new DocumentsServer(baseUri + "documents/"))
            using (var provisioning = new ProvisioningServer(baseUri + "bridge/", organisation))
            {
                erm.Start();
                organisation.Start();
                documents.Start();
                provisioning.Start();
                Console.WriteLine("Serving {0}erm/, organisation/, documents/ and bridge/; press Enter to stop.", baseUri);
                Console.ReadLine();
            }

            return 0;
        }
    }
}
