/*
 * The base response: State starts as Fail and IsInternetConnectionAvailable as true, so a response
 * counts as failed until code sets it otherwise.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSResponse : ISLSResponse
    {
        private List<Error> _errors;

        public SLSResponse()
        {
           State = SLSResponseState.Fail;
           IsInternetConnectionAvailable = true;
        }

        public SLSResponseState State { get; set; }

        public bool IsInternetConnectionAvailable { get; set; }

        public List<Error> Errors
        {
            get
            {
                // Created on demand, so Errors never returns null, even after a null assignment.
                if(_errors == null)
                    _errors = new List<Error>();

                return _errors;
            }
            set
            {
                _errors = value;
            }
        }
    }
}
