using AutoMapper;
using ESSClient.Model;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Services.WebServices
{
    [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
    public class EssMappingProfile : Profile
    {
        public EssMappingProfile()
        {
            CreateMap<EssBankDto, Bank>().ReverseMap();
            CreateMap<EssContractedHoursDto, ContractedHours>().ReverseMap();
            CreateMap<EssEmployeeUpdateDto, EmployeeUpdate>().ReverseMap();
            CreateMap<EssRateOfPayDto, RateOfPay>().ReverseMap();
            CreateMap<EssStarterDto, Starter>().ReverseMap();
            CreateMap<EssLeaverDto, Leaver>().ReverseMap();
        }
    }
}
