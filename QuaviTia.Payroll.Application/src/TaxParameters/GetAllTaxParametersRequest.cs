/*
 * Parameterless request for the tax parameters, with no tax year given.
 */
using MediatR;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetAllTaxParametersRequest : IRequest<GetAllTaxParametersResponse>
    {
    }
}
