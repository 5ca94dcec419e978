/*
 * Maps transfer-history rows to EmployeeWatermark and back, turning the row's string ids into
 * Guids and giving every mapped watermark the AppWriteBack action type.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class EmployeeWatermarkProfile : AutoMapper.Profile
    {
        public EmployeeWatermarkProfile()
        {
            CreateMap<SgtblEmployeeDataTransferHistory, EmployeeWatermark>()
                .ForMember(o => o.ActionDate, s =>
                {
                    s.MapFrom(e => e.ActionDate);
                })
                .ForMember(o => o.ActionType, m => m.MapFrom(e => Common.WatermarkActionType.AppWriteBack))
                .ForMember(o => o.EmployeeId, m => m.MapFrom(e => new System.Guid(e.EmployeeId)))
                .ForMember(o => o.Id, m => m.MapFrom(e =>new System.Guid(e.Id)))
                .ReverseMap()
                .ForPath(ed => ed.EmployeeId, opt => opt.MapFrom(e => e.EmployeeId.ToString("d")))
                .ForPath(ed => ed.Id, opt => opt.MapFrom(e => e.Id.ToString("d")));
        }
    }
}
