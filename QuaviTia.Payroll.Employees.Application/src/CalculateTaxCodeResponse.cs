/*
 * Result of the tax code calculation; TaxCode can be set only inside this assembly.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.Domain.Core.Model;

    public class CalculateTaxCodeResponse : BaseResponse
    {
        public InitialTaxCodeContext TaxCode { get; internal set; }
    }
}
