/*
 * Fetches the watermark company for the session's CompanyId through the repository's
 * GetOrCreateCompany. The repository is opened for the call and closed in a finally block, whether
 * the lookup succeeds or throws.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetWatermarkCompanyQuery : WatermarkUseCase, IBaseQuery
    {
        public GetWatermarkCompanyQuery(ISessionSettings settings, IWageVerificationWatermarkRepository repository) : base(settings, repository) { }

        public virtual WatermarkCompany Execute()
        {
            try
            {
                return OpenWatermarkRepository().GetOrCreateCompany(SessionSettings.CompanyId);
            }
            catch (System.Exception)
            {
                // Any exception is discarded, so callers must treat null as the failure signal.
                return null;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }
}
