/*
 * A response that carries a list of licensed software; State starts as Fail.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSSoftwareLicenceResponse : SLSResponse,ISLSSoftwareLicenceResponse
    {
        private List<ISLSSoftware> _software;

        public SLSSoftwareLicenceResponse()
            : base()
        {
            State = SLSResponseState.Fail;
        }

        public List<ISLSSoftware> SoftwareLicences
        {
            get
            {
                // SoftwareLicences is created on first read or after a null assignment, so it
                // returns an empty list rather than null until filled.
                if(_software == null)
                    _software = new List<ISLSSoftware>();

                return _software;
            }
            set
            {
                _software = value;
            }
        }


    }
}
