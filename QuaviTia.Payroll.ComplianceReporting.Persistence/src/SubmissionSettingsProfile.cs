/*
 * Configures AutoMapper to translate between the stored submission-settings row and the
 * SubmissionSettings domain object. Most members copy one column to one property. A few pairs are
 * renamed, such as ContactPhone to ContactTelephone, SubmitAsAgent to IsAgentSubmission and
 * UserName to Username. The seven separate agent address columns are gathered into one Address
 * value. ReverseMap also registers the mapping in the opposite direction.
 */
using AutoMapper;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ComplianceReporting.Persistence
{
    public class SubmissionSettingsProfile : Profile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubmissionSettingsProfile"></see> class.
        /// </summary>
        public SubmissionSettingsProfile()
        {
            // The repository's ProjectTo calls rely on this map, so each MapFrom expression here
            // becomes part of the database query. A null stored Password comes out as an empty
            // string, and a new Address is built for every mapped row.
            CreateMap<SgtblSubmissionSettings, SubmissionSettings>()
                .ForMember(o => o.AgentName, s => s.MapFrom(x => x.AgentName))
                .ForMember(o => o.ContactEmail, s => s.MapFrom(x => x.ContactEmail))
                .ForMember(o => o.ContactFax, s => s.MapFrom(x => x.ContactFax))
                .ForMember(o => o.ContactForenames, s => s.MapFrom(x => x.ContactForenames))
                .ForMember(o => o.ContactSurname, s => s.MapFrom(x => x.ContactSurname))
                .ForMember(o => o.ContactTelephone, s => s.MapFrom(x => x.ContactPhone))
                .ForMember(o => o.ContactTitle, s => s.MapFrom(x => x.ContactTitle))
                .ForMember(o => o.IsAgentSubmission, s => s.MapFrom(x => x.SubmitAsAgent))
                .ForMember(o => o.SupressMessages, s => s.MapFrom(x => x.SupressMessages))
                .ForMember(o => o.ClearCarFlag, s => s.MapFrom(x => x.ClearCarFlag))
                .ForMember(o => o.CheckForNewMessages, s => s.MapFrom(x => x.CheckForNewMessages))
                .ForMember(o => o.Password, s => s.MapFrom(x => x.Password ?? string.Empty))
                .ForMember(o => o.Username, s => s.MapFrom(x => x.UserName))
                .ForMember(o => o.AgentContactForenames, s => s.MapFrom(x => x.AgentContactForename))
                .ForMember(o => o.AgentContactSurname, s => s.MapFrom(x => x.AgentContactSurname))
                .ForMember(o => o.AgentAddress, s => s.MapFrom(x => new Address { Line1 = x.AgentAdd1, Line2 = x.AgentAdd2, Line3 = x.AgentAdd3, Line4 = x.AgentAdd4, Line5 = x.AgentAdd5, Country = x.AgentCountry, Postcode = x.AgentPostcode })).ReverseMap();
        }
    }
}
