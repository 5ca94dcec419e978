/*
 * Input to the tax code handler: the checklist statement selects the case, and EmergencyTaxCode is
 * used only for statements A and B.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CalculateTaxCodeRequest : IRequest<CalculateTaxCodeResponse>
    {
       
        public StarterChecklist StarterChecklist { get; set; }
        public string EmergencyTaxCode { get; set; }

    }
}
