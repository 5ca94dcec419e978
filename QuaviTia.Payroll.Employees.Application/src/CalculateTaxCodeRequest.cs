/*
 * Input for CalculateTaxCodeHandler; EmergencyTaxCode is used only when Statement is A or B.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using MediatR;
    using QuaviTia.Payroll.Domain.Core.Model;

    public class CalculateTaxCodeRequest : IRequest<CalculateTaxCodeResponse>
    {
        public StarterChecklist StarterChecklist { get; set; }

        public string EmergencyTaxCode { get; set; }
    }
}
