/*
 * Configures AutoMapper to translate ESS client P60 and NI contribution models to the domain's
 * online P60 types and back, and registers converters that turn LowerCaseString values into plain
 * strings or Guids wherever mapped members need them.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Profiles
{
    public class EssMappingProfile : Profile
    {
        public EssMappingProfile()
        {
            CreateMap<ESSClient.Model.P60, OnlineP60>()
                .ForMember(dest => dest.YearEnd, opt => opt.MapFrom(src => Convert.ToInt32(src.TaxYear.Substring(5, 4))))
                .ForMember(dest => dest.YearStart, opt => opt.MapFrom(src => Convert.ToInt32(src.TaxYear.Substring(0, 4))))
                .ReverseMap();
            CreateMap<ESSClient.Model.NIContributions, OnlineP60NIContribution>()
                .ReverseMap();
            CreateMap<ESSClient.Helpers.LowerCaseString, string>().ConvertUsing<LowerCaseStringToStringConverter>();
            CreateMap<ESSClient.Helpers.LowerCaseString, Guid>().ConvertUsing<LowerCaseStringToGuidConverter>();
        }
    }

    public class LowerCaseStringToStringConverter : ITypeConverter<ESSClient.Helpers.LowerCaseString, string>
    {
        public string Convert(ESSClient.Helpers.LowerCaseString source, string destination, ResolutionContext context)
        {
            return source == null ? null : source.ToString();
        }
    }

    public class LowerCaseStringToGuidConverter : ITypeConverter<ESSClient.Helpers.LowerCaseString, Guid>
    {
        public Guid Convert(ESSClient.Helpers.LowerCaseString source, Guid destination, ResolutionContext context)
        {
            // A null source becomes Guid.Empty instead of failing; non-null text must parse as a
            // Guid, or the constructor throws.
            return source == null ? Guid.Empty : new Guid(source.ToString());
        }
    }
}
