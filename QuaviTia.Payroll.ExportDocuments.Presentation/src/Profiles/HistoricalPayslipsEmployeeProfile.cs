/*
 * Maps HistoricalPayslipsEmployeeDetails to its DTO, copying Id into Uuid. It computes the two
 * leaver flags from a DateTime that the caller places in the mapping options' Items under
 * CommonNames.ProcessDate. ReverseMap adds the DTO-to-model direction.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class HistoricalPayslipsEmployeeProfile : Profile
    {
        public HistoricalPayslipsEmployeeProfile()
        {
            CreateMap<HistoricalPayslipsEmployeeDetails, HistoricalPayslipsEmployeeDTO>()
                .ForMember(c => c.Uuid, 
                    opt => opt.MapFrom(sg => sg.Id))
                .ForMember(c => c.IsCurrentYearLeaver,
                    opt =>
                    {
                        // Skips the member unless Items holds a DateTime under the process-date
                        // key, so the cast below cannot fail; when the member is skipped, a
                        // freshly created DTO keeps false.
                        opt.PreCondition(context => context?.Options?.Items != null && context.Options.Items.ContainsKey(CommonNames.ProcessDate) && context.Options.Items[CommonNames.ProcessDate] is DateTime);
                        opt.MapFrom((src, dest, destMember, context) => src.IsCurrentYearLeaver((DateTime)context.Options.Items[CommonNames.ProcessDate]));
                    })
                .ForMember(c => c.IsHistoricalLeaver,
                    opt =>
                    {
                        // Same guard as above, repeated because each member's precondition is
                        // separate.
                        opt.PreCondition(context => context?.Options?.Items != null && context.Options.Items.ContainsKey(CommonNames.ProcessDate) && context.Options.Items[CommonNames.ProcessDate] is DateTime);
                        opt.MapFrom((src, dest, destMember, context) => src.IsHistoricalLeaver((DateTime)context.Options.Items[CommonNames.ProcessDate]));
                    })
                .ReverseMap();
        }
    }
}
