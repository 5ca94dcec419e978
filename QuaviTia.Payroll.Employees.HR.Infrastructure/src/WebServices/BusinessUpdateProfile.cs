using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// Maps the company's details and main address, as the update handler builds them, to the
    /// organisation service's update requests, member for member.
    /// </summary>
    public class BusinessUpdateProfile : Profile
    {
        public BusinessUpdateProfile()
        {
            CreateMap<BusinessDetailsDto, V1UpdateBusinessResponseModel>();
            CreateMap<BusinessAddressDto, V1UpdateBusinessAddressRequestModel>();
        }
    }
}
