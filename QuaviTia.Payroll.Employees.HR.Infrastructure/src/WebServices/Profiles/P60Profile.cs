/*
 * Configures AutoMapper to turn an OnlineP60 record into two target types, Anonymous2 and
 * Anonymous3. Both maps set the same fields: the tax year as text, the fixed "P60" document type,
 * a period label built from the year end, the notification flag, status, published date, names and
 * yearly employment pay. Every other target member is ignored. Status goes through a separate
 * switch helper for each target enum, and both helpers throw on anything but Pending or Published.
 * The constructor registers the maps, so the profile must be added to the mapper configuration
 * before any mapping runs.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService;
using System;
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles
{
    public class P60Profile : Profile
    {
        /// <summary>
        /// Both maps write this constant into TaxDocumentType, whatever the source record holds.
        /// </summary>
        private const string P60DocumentType = "P60";

        /// <summary>
        /// Internal and static. The maps below do not read it: each document's period is built
        /// from its own tax year.
        /// </summary>
        internal static string P60DocumentPeriod;

        public P60Profile()
        {
            // Only this map sets Id. The source Id is converted with ToGuid before it is assigned.
            CreateMap<OnlineP60, Anonymous2>()
               .ForMember(x => x.Id, x =>
                   x.MapFrom(e => e.Id.ToGuid()))
               .ForMember(x => x.TaxYear, x =>
                   x.MapFrom(e => e.YearEnd.ToString()))
               .ForMember(x => x.TaxDocumentType, x =>
                   x.MapFrom(d => P60DocumentType))
               .ForMember(x => x.Period, x =>
                   x.MapFrom(d => GetDocumentPeriod(d.YearEnd)))
               .ForMember(x => x.SuppressNotifications, x =>
                   x.MapFrom(e => e.SuppressNotifications))
               .ForMember(x => x.Status, x =>
                   x.MapFrom(e => MapAnonymous2Status(e.Status)))
               .ForMember(x => x.PublishedDate, x =>
                   x.MapFrom(e => e.PublishedOn))
               .ForMember(x => x.FirstNames, x =>
                   x.MapFrom(e => e.EmployeeForenames))
               .ForMember(x => x.LastNames, x =>
                   x.MapFrom(e => e.EmployeeSurname))
               .ForMember(x => x.RndNetPay, x =>
                   x.MapFrom(e => e.TotalForYearEmploymentPay))
               .ForAllOtherMembers(opt => opt.Ignore());

            // This map matches the one above, except that Id is not mapped and so stays ignored by
            // ForAllOtherMembers. Status uses the Status3 helper instead.
            CreateMap<OnlineP60, Anonymous3>()
               .ForMember(x => x.TaxYear, x =>
                   x.MapFrom(e => e.YearEnd.ToString()))
               .ForMember(x => x.TaxDocumentType, x =>
                   x.MapFrom(d => P60DocumentType))
               .ForMember(x => x.Period, x =>
                   x.MapFrom(d => GetDocumentPeriod(d.YearEnd)))
               .ForMember(x => x.SuppressNotifications, x =>
                   x.MapFrom(e => e.SuppressNotifications))
               .ForMember(x => x.Status, x =>
                   x.MapFrom(e => MapAnonymous3Status(e.Status)))
               .ForMember(x => x.PublishedDate, x =>
                   x.MapFrom(e => e.PublishedOn))
               .ForMember(x => x.FirstNames, x =>
                   x.MapFrom(e => e.EmployeeForenames))
               .ForMember(x => x.LastNames, x =>
                   x.MapFrom(e => e.EmployeeSurname))
               .ForMember(x => x.RndNetPay, x =>
                   x.MapFrom(e => e.TotalForYearEmploymentPay))
               .ForAllOtherMembers(opt => opt.Ignore());
        }

        /// <summary>
        /// Builds the "previous-current" label, e.g. tax year 2019 gives "2018-2019". The label
        /// is built from the year passed on each call. A null year returns null.
        /// </summary>
        private static string GetDocumentPeriod(Int16? taxYear)
        {
            // Without this guard, string.Format would render both null operands as empty and
            // return a bare "-" instead of null.
            if (!taxYear.HasValue)
                return null;
            // Subtracting 1 from the short? value lifts the result to int?. Both placeholders
            // print as plain numbers because the year is known to have a value here.
            return string.Format("{0}-{1}", taxYear - 1, taxYear);
        }

        private static Status2 MapAnonymous2Status(ExportDocumentPublishStatus status)
        {
            // Any source status other than these two, including an undefined cast value, throws
            // and fails the whole mapping call.
            switch (status)
            {
                case ExportDocumentPublishStatus.Pending:
                    return Status2.Pending;

                case ExportDocumentPublishStatus.Published:
                    return Status2.Published;

                default:
                    throw new ArgumentOutOfRangeException("status", string.Format("Unexpected Status value: {0}", status));
            }
        }

        private static Status3 MapAnonymous3Status(ExportDocumentPublishStatus status)
        {
            // This switch mirrors the Status2 one. If the source enum gains members, both switches
            // need the same cases.
            switch (status)
            {
                case ExportDocumentPublishStatus.Pending:
                    return Status3.Pending;

                case ExportDocumentPublishStatus.Published:
                    return Status3.Published;

                default:
                    throw new ArgumentOutOfRangeException("status", string.Format("Unexpected Status value: {0}", status));
            }
        }
    }
}
