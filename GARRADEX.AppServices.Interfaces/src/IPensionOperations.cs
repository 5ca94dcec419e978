/*
 * Pension scheme operations: reading setup status, and creating, reading and updating the GARRADEX
 * scheme. They also handle listing, migrating or bypassing the move from other schemes. The
 * methods that change data take a CommandOperation, while the read methods do not.
 */
using GARRADEX.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;

namespace GARRADEX.AppServices.Interfaces
{
    // App Service descriptor
    [Description("Pension Operations")]
    public interface IPensionOperations
    {
        // Setup Methods
        IResult<GARRADEXSetupStatusDTO> GetSetupStatus();

        // Process Methods
        IResult<PensionSchemeDTO> CreateGARRADEXPensionScheme(CommandOperation operation, string name);

        IResult<PensionSchemeDTO> GetGARRADEXPensionScheme();

        IResult UpdatePensionScheme(CommandOperation operation, PensionSchemeDTO pensionSchemeDTO);

        /// <summary>
        /// includeIntendedCloseDates is optional and is false when the caller leaves it out.
        /// </summary>
        IResult<ICollection<PensionSchemeDTO>> GetActiveNonGARRADEXPensionSchemes(bool includeIntendedCloseDates = false);

        IResult BypassPensionMigrateStep(CommandOperation operation, bool bypass);

        /// <summary>
        /// Works on the non-health-service schemes passed in, usually those from
        /// GetActiveNonGARRADEXPensionSchemes.
        /// </summary>
        IResult MigrateOldPensionSchemes(CommandOperation operation, ICollection<PensionSchemeDTO> pensionSchemes);
    }
}
