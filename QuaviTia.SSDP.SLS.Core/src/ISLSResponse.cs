using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    /// <summary>
    /// Common to all responses. Check State before using the payload, and Errors explains any
    /// failure.
    /// </summary>
    public interface ISLSResponse
    {
        /// <summary>
        /// [Read/Write] The state of the response.
        /// </summary>
        SLSResponseState State { get; set; }

        /// <summary>
        /// [Read/Write] A list of errors associated with the response.
        /// </summary>
        List<Error> Errors { get; set; }

        /// <summary>
        /// [Read/Write] Indicates whether an internet connection is available.
        /// </summary>
        bool IsInternetConnectionAvailable { get; set; }
    }
}
