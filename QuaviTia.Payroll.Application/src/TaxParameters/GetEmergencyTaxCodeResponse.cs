/*
 * Response holding the emergency tax code found, or null when none was chosen.
 */
using QuaviTia.Payroll.Application.Common;
namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetEmergencyTaxCodeResponse: BaseResponse
    {
        public string EmergencyTaxCode { get; set; }
    }
}
