/*
 * Flattens employee detail rows into the PayRunEmployee domain model. Most fields come from the
 * related personal record, the upload field from the document-hosting record, and the stored
 * payment period text becomes an enum. The repository applies this map through ProjectTo, so these
 * expressions become part of the database query rather than running against loaded objects.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Processing.Domain;

namespace QuaviTia.Payroll.Processing.Persistence
{
    public class PayRunEmployeeProfile : Profile
    {
        public PayRunEmployeeProfile()
        {
            CreateMap<SgtblEmployeeDetails, PayRunEmployee>()
                .ForMember(o => o.Reference, s => s.MapFrom(x => x.Reference))
                .ForMember(o => o.LastUpdated, s => s.MapFrom(x => x.LastProcessedDate))
                .ForMember(o => o.PaymentFrequency, s => s.MapFrom(x => x.PaymentPeriod.ToEnum(EmployeePaymentPeriod.Unknown)))
                .ForMember(o => o.DateOfBirth, s => s.MapFrom(x => x.SgtblEmployeePersonal.DateOfBirth))
                .ForMember(o => o.EndDate, s => s.MapFrom(x => x.SgtblEmployeePersonal.WorkEndDate))
                .ForMember(o => o.Forename, s => s.MapFrom(x => x.SgtblEmployeePersonal.Forename))
                .ForMember(o => o.Surname, s => s.MapFrom(x => x.SgtblEmployeePersonal.Surname))
                .ForMember(o => o.Initials, s => s.MapFrom(x => x.SgtblEmployeePersonal.Initials))
                .ForMember(o => o.IsOnHold, s => s.MapFrom(x => x.SgtblEmployeePersonal.OnHoldFlag))
                .ForMember(o => o.NiNumber, s => s.MapFrom(x => x.SgtblEmployeePersonal.Ninumber))
                .ForMember(o => o.WorksNumber, s => s.MapFrom(x => x.SgtblEmployeePersonal.WorksNumber))
                .ForMember(o => o.StartDate, s => s.MapFrom(x => x.SgtblEmployeePersonal.WorkStartDate))
                .ForMember(o => o.Title, s => s.MapFrom(x => x.SgtblEmployeePersonal.Title))
                .ForMember(o => o.Upload, s => s.MapFrom(x => x.SgtblEmployeeDocumentHosting.Upload))
                .ForMember(o => o.Sensitivity, s => s.MapFrom(x => (int?)x.SgtblEmployeePersonal.Sensitivity));
        }
    }
}
