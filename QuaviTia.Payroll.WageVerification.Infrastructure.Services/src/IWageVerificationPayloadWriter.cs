/*
 * Defines a single async operation that takes the same CreateWageVerificationPayrollRequest type
 * the payroll-create methods accept.
 */
using System.Threading.Tasks;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    public interface IWageVerificationPayloadWriter
    {
        Task WritePayloadAsync(CreateWageVerificationPayrollRequest payload);
    }
}
