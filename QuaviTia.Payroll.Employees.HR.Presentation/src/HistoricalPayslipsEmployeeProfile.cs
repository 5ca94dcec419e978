/*
 * Maps HistoricalPayslipsEmployeeDetails to its DTO, taking Uuid from Id. It works out the two
 * leaver flags against a process date, which the caller passes in the mapping options' Items under
 * CommonNames.ProcessDate.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class HistoricalPayslipsEmployeeProfile : Profile
    {
        public HistoricalPayslipsEmployeeProfile()
        {
            CreateMap<HistoricalPayslipsEmployeeDetails, HistoricalPayslipsEmployeeDTO>()
                .ForMember(
                    c => c.Uuid,
                    opt =>
                    {
                        opt.MapFrom(sg => sg.Id);
                    })
                .ForMember(
                    c => c.IsCurrentYearLeaver,
                    opt =>
                    {
                        // Skips this member unless Items exists, has the key and holds a DateTime.
                        // When the member is skipped, a new DTO keeps false, so passing a date
                        // string instead of a DateTime also leaves the flag false.
                        opt.PreCondition(context =>
                            context?.Options?.Items != null &&
                            context.Options.Items.ContainsKey(CommonNames.ProcessDate) &&
                            context.Options.Items[CommonNames.ProcessDate] is DateTime);
                        opt.MapFrom((src, dest, destMember, context) =>
                            src.IsCurrentYearLeaver((DateTime) context.Options.Items[CommonNames.ProcessDate]));
                    })
                .ForMember(
                    c => c.IsHistoricalLeaver,
                    opt =>
                    {
                        // Same guard as above; the cast below relies on it to avoid an invalid
                        // cast.
                        opt.PreCondition(context =>
                            context?.Options?.Items != null &&
                            context.Options.Items.ContainsKey(CommonNames.ProcessDate) &&
                            context.Options.Items[CommonNames.ProcessDate] is DateTime);
                        opt.MapFrom((src, dest, destMember, context) =>
                            src.IsHistoricalLeaver((DateTime) context.Options.Items[CommonNames.ProcessDate]));
                    }
                )
                .ReverseMap();
        }
    }
}
