namespace Common.Services
{
    using System.Collections.Generic;
    using Interfaces;

    /// <summary>
    /// The outcome of one call to an online service: its HTTP status, the body (or the reason it
    /// failed) and any diagnoses the service returned.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Unknown until a reply arrives, so a request that never reached the service reads as
        /// Unknown.
        /// </summary>
        public HttpStatus status { get; set; }

        public string Result { get; set; }

        public ErrorCodes Error { get; set; }

        public List<Diagnosis> PDXDiagnosesErrors { get; set; }

        /// <summary>
        /// The name of the file inside a downloaded zip.
        /// </summary>
        public string UnzippedFilename { get; set; }

        /// <summary>
        /// A 2xx status with no error set.
        /// </summary>
        public bool Succeeded => Error == ErrorCodes.NoError && (int)status >= 200 && (int)status < 300;
    }
}
