/*
 * A response that carries installation records; it starts with State set to Fail.
 */
using System.Collections.Generic;

namespace QuaviTia.SSDP.SLS.Core
{
    public class SLSInstallationResponse : SLSResponse, ISLSInstallationResponse
    {
        private List<ISLSSoftwareInstallation> _installations;

        public SLSInstallationResponse()
            : base()
        {
            State = SLSResponseState.Fail;
        }

        public List<ISLSSoftwareInstallation> Installations
        {
            get
            {
                // The list is created on first read and again after a null assignment, so
                // Installations never returns null and callers can add to it directly.
                if (_installations == null)
                    _installations = new List<ISLSSoftwareInstallation>();

                return _installations;
            }
            set
            {
                _installations = value;
            }
        }
    }
}
