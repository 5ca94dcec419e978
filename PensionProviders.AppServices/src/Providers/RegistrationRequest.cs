/*
 * Carries account, serial, product and version strings plus a list of datasets, each given as an
 * id and a name.
 */
using System.Collections.Generic;

namespace PensionProviders.AppServices.Providers
{
    public class RegistrationRequest
    {
        public string accountNumber { get; set; }
        public string serialNumber { get; set; }
        public string product { get; set; }
        public string version { get; set; }
        public List<Dataset> newDatasets { get; set; }

        public class Dataset
        {
            public string uuid { get; set; }
            public string name { get; set; }
        }
    }
}
