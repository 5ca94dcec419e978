/*
 * Maps a stored employee details row to the online reports employee model and back. In the forward
 * direction, personal fields come from the linked personal record and the two online-document
 * fields come from the linked document-hosting record. The text identifier is parsed into a Guid,
 * the payment period description is turned into an enum value, and the director status code is
 * reduced to a flag. The reverse map sets only the identifier and the two document-hosting fields,
 * and it ignores every other member.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class OnlineReportsEmployeeProfile : Profile
    {
        public OnlineReportsEmployeeProfile()
        {
            // Guid.Parse throws when Uuid is not a parseable Guid string. It does accept the
            // braced upper-case text that the reverse map writes, so an Id survives a round trip.
            // For example, a Guid written as 0f8fad5b-d9cb-469f-a165-70867728950e is stored as
            // {0F8FAD5B-D9CB-469F-A165-70867728950E}. The ForAllOtherMembers call at the end
            // applies only to the reverse map. Because of it, mapping back to the row leaves
            // names, dates and the other personal fields untouched.
            CreateMap<SgtblEmployeeDetails, OnlineReportsEmployee>()
                .ForMember(
                    c => (c.Id),
                    opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                .ForMember(
                    c => (c.Reference),
                    opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(
                    c => (c.PayFrequency),
                    opt => opt.MapFrom(sg => QuaviTia.Payroll.Common.EnumHelper.GetValueFromDescription<QuaviTia.Payroll.Common.EmployeePaymentPeriod>(sg.PaymentPeriod)))
                .ForMember(
                    c => (c.RegisteredForOnlineDocuments),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Upload))
                .ForMember(
                    c => (c.Reference),
                    opt => opt.MapFrom(sg => (int)sg.Reference))
                .ForMember(
                    c => (c.Title),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Title))
                .ForMember(
                    c => (c.Initials),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Initials))
                .ForMember(
                    c => (c.Forename),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
                .ForMember(
                    c => (c.Surname),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
                .ForMember(
                    c => (c.DateOfBirth),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.DateOfBirth))
                .ForMember(
                    c => (c.EmailAddress),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.EmailAddress))
                .ForMember(
                    c => (c.OnlineDocumentsEmailAddress),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Login))
                .ForMember(
                    c => (c.WorkEndDate),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorkEndDate))
                .ForMember(
                    c => (c.IsDirector),
                    opt => opt.MapFrom(sg => IsDirector(sg.SgtblEmployeePersonal.DirectorStatus)))
                .ForMember(
                    c => (c.WorksNumber),
                    opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.WorksNumber))
                .ReverseMap()
                    .ForMember(
                        sg => sg.Uuid,
                        opt => opt.MapFrom(c => c.Id.ToString("B").ToUpperInvariant()))
                    .ForPath(
                        sg => sg.SgtblEmployeeDocumentHosting.Upload,
                        opt => opt.MapFrom(c => c.RegisteredForOnlineDocuments))
                    .ForPath(
                        sg => sg.SgtblEmployeeDocumentHosting.Login,
                        opt => opt.MapFrom(c => c.OnlineDocumentsEmailAddress))
                    .ForAllOtherMembers(opt => opt.Ignore());
        }
        
        /// <summary>
        /// Turns a nullable director status code into a flag: 1 and 2 give true, and null or any
        /// other value (for example 0 or 3) gives false.
        /// </summary>
        private static bool IsDirector(short? value)
        {
            // A missing status returns false early, so a null never reaches the value comparison.
            if (value == null)
            {
                return false;
            }

            if (value.HasValue && (value == 1 || value == 2))
            {
                return true;
            }

            return false;
        }

    }
}
