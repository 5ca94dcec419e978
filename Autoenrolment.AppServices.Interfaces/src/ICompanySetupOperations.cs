using System.Collections.Generic;
using System.ComponentModel;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;


namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// A subset of Autoenrollment operations
    /// </summary>
    /// <remarks>
    /// Also see <see cref="IProfiling"/>, <see cref="IServiceEvents"/>, <see cref="IPessimisticLock"/>
    /// </remarks>
    /// <seealso cref="IAppService"/>
    [Description("Company Setup Operations")]
    public interface ICompanySetupOperations
    {
        /// <summary>
        /// Instant and full payroll return different element sets, and salary-sacrifice deductions
        /// are included unless inclSalSacDedns is false.
        /// </summary>
        IResult<ICollection<PayElementDTO>> GetAllUserDefinedPayElements(bool isInstant, bool inclSalSacDedns = true);

        IResult<ICollection<PayElementDTO>> GetPaymentTypes();

        IResult<ICollection<PayElementDTO>> GetDeductionTypes();

        IResult<string> GetCompanyName();

        /// <summary>
        /// Writes back the qualifying-earnings flag for each element given, under the given command
        /// operation.
        /// </summary>
        IResult UpdatePayElementQualifyingEarningsFlag(CommandOperation command, ICollection<PayElementDTO> payElementDtos);
    }
}
