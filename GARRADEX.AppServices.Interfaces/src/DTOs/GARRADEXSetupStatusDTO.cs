/*
 * Reports the tiered-pension setup checks as four flags and combines them into one SetupComplete
 * answer, which IPensionOperations.GetSetupStatus returns.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace GARRADEX.AppServices.Interfaces.DTOs
{
    // DTO Definition
    public class GARRADEXSetupStatusDTO : IDTO
    {
        public bool IsTieredPensionsEnabled { get; set; }
        public bool CompanyTieredPensionExists { get; set; }
        public bool OldPensionCloseFlagSet { get; set; }
        public bool BypassPensionCloseStep { get; set; }
        
        /// <summary>
        /// Enabled true, company scheme true, close flag false and bypass true gives true. If
        /// either of the first two is false, the result is false whatever the others are.
        /// </summary>
        public bool SetupComplete
        { 
            get
            {
                return IsTieredPensionsEnabled &&
                       CompanyTieredPensionExists && 
                       (OldPensionCloseFlagSet || BypassPensionCloseStep);
            }
        }

        // IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}
