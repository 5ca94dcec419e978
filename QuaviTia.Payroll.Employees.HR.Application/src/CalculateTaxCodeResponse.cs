/*
 * Carries the chosen initial tax code; its setter is internal, so only this assembly can assign
 * it.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CalculateTaxCodeResponse : BaseResponse
    {

        public InitialTaxCodeContext TaxCode { get; internal set; }
    }
}
