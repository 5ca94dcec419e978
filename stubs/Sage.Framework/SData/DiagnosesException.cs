// Stand-in for the SData framework (package not served here): an error the service explained in
// the SData diagnoses of its answer.
using System;
using System.Net;

namespace Sage.Framework.SData
{
    public class DiagnosesException : Exception
    {
        public DiagnosesException(string message, HttpStatusCode httpStatusCode, Exception innerException)
            : base(message, innerException)
        {
            HttpStatusCode = httpStatusCode;
        }

        public HttpStatusCode HttpStatusCode { get; }
    }
}
