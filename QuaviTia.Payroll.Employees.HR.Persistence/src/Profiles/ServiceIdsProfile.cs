/*
 * Converts stored service-id records, whose identifiers are strings, into domain objects with Guid
 * identifiers, including nested product instances and their licences.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using System;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class ServiceIdsProfile : Profile
    {
        public ServiceIdsProfile()
        {
            // Each Guid.Parse throws if a stored id is null or not a valid GUID, which fails the
            // whole map; ProductInstances is converted element by element through the map declared
            // below.
            CreateMap<SgtblServiceIds, ServiceIds>()
            .ForMember(x => x.UserId, opt => opt.MapFrom(sg => Guid.Parse(sg.UserId)))
            .ForMember(x => x.AccountId, opt => opt.MapFrom(sg => Guid.Parse(sg.AccountId)))
            .ForMember(x => x.BusinessId, opt => opt.MapFrom(sg => Guid.Parse(sg.BusinessId)))
            .ForMember(x => x.ProductSubscriptionId, opt => opt.MapFrom(sg => Guid.Parse(sg.ProductSubscriptionId)))
            .ForMember(x => x.ProductInstances, opt => opt.MapFrom(sg => sg.ProductInstances))
            .ReverseMap();

            // ProductLicences on each instance likewise relies on the licence map that follows.
            CreateMap<SgtblProductInstances, ProductInstance>()
            .ForMember(x => x.ID, opt => opt.MapFrom(sg => Guid.Parse(sg.ID)))
            .ForMember(x => x.UserId, opt => opt.MapFrom(sg => Guid.Parse(sg.UserId)))
            .ForMember(x => x.TenantId, opt => opt.MapFrom(sg => Guid.Parse(sg.TenantId)))
            .ForMember(x => x.ProductCode, opt => opt.MapFrom(sg => sg.ProductCode))
            .ForMember(x => x.ProductLicences, opt => opt.MapFrom(sg => sg.ProductLicences))
            .ReverseMap();

            // ReverseMap adds the domain-to-record direction by AutoMapper's name conventions, not
            // by reversing the Guid.Parse expressions.
            CreateMap<SgtblProductLicences, ProductLicence>()
            .ForMember(x => x.ID, opt => opt.MapFrom(sg => Guid.Parse(sg.ID)))
            .ForMember(x => x.ProductInstanceId, opt => opt.MapFrom(sg => Guid.Parse(sg.ProductInstanceId)))
            .ForMember(x => x.ProductLicenseType, opt => opt.MapFrom(sg => sg.ProductLicenseType))
            .ForMember(x => x.Expires, opt => opt.MapFrom(sg => sg.Expires))
            .ReverseMap();
        }
    }
}
