using PensionProviders.AppServices.Interfaces;
using System.Collections.Generic;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// The response received when a HTTP GET is made on a status check resource and returns with an OK status (200).
    /// </summary>
    public class StatusOkResponse
    {
        ///<summary>
        ///Completion status of the checked action
        ///</summary>
        public string status { get; set; }
        ///<summary>
        ///File information for the checked action
        ///</summary>
        public ICollection<FileDownloadDTO> files { get; set; }
    }
}
