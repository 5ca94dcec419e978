/*
 * Declares the payroll-side operations for PDX pension schemes, active membership dates and
 * employee details for PDX summaries.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices.Interfaces.Providers {

  public interface IPayrollOperations {

    IResult<ICollection<PDXSchemeDTO>> GetSyncedPDXSchemes();
    /// <summary>
    /// The matched DTO supplies the employer's references in the new and previous providers'
    /// payrolls alongside the schemes being synced.
    /// </summary>
    IResult UpdateSyncedPDXSchemes(CommandOperation operation, ICollection<PDXSchemeDTO> schemeDtos, MatchedPDXSchemesDTO matchedSchemesDto);
    IResult RemoveSyncOnPDXSchemes(CommandOperation operation, ICollection<PDXSchemeDTO> schemeDtos);

    IResult SetActiveMembershipAchieved(CommandOperation operation, List<ActiveMembershipAchievedDTO> activeMembershipDates);
    IResult<ICollection<EmployeeForPDXSummaryDTO>> GetEmployeesInfoForPDXSummaries(CommandOperation operation, List<string> payrollIDs = null);

    IResult Upgrade();
  }
}
