/*
 * Declares the AutoMapper maps between the grouped service collections and their target shapes, in
 * both directions. The outer ServiceGroups to CompanyGroupsResponse map copies six section
 * properties. AutoMapper then handles each section through one of the six collection maps to
 * ServiceGroupCollection, and handles their item lists through the per-section item maps to
 * ServiceGroup. No map is used on its own: converting the outer object depends on every nested map
 * being registered in this same profile. AutoMapper builds its configuration only after all
 * CreateMap calls have run, so the order of the calls within the constructor does not matter.
 */
using AutoMapper;
using ESSClient.Helpers;
using ESSClient.Model;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices
{
    /// <summary>
    /// AutoMapper finds this profile by its Profile base type, or it is added explicitly. Its maps
    /// take effect only once the profile is part of a MapperConfiguration that the application's
    /// IMapper uses.
    /// </summary>
    public class ServiceGroupsProfile : Profile
    {
        #region Constructors.

        /// <summary>
        /// Every map is registered here, and each one is chained with ReverseMap. That means each
        /// source and destination pair can be mapped either way. For example, a
        /// CompanyGroupsResponse can be mapped back into ServiceGroups using the same property
        /// pairings.
        /// </summary>
        public ServiceGroupsProfile()
        {
            // Each of the six section properties has a different collection type, but all of them
            // map to ServiceGroupCollection. AutoMapper picks the collection map that matches each
            // property's source type. So Payslips uses the PayslipGroupsCollection map and Hr uses
            // the HrGroupsCollection map. If one of those nested maps were removed, mapping that
            // section would fail at runtime with a missing type map. Under AutoMapper's default
            // settings, a section that is null on the source stays null on the result.
            CreateMap<ServiceGroups, CompanyGroupsResponse>()
                .ForMember(x => x.Payslips, opt => opt.MapFrom(r => r.Payslips))
                .ForMember(x => x.Timesheets, opt => opt.MapFrom(r => r.Timesheets))
                .ForMember(x => x.Documents, opt => opt.MapFrom(r => r.Documents))
                .ForMember(x => x.Hr, opt => opt.MapFrom(r => r.Hr))
                .ForMember(x => x.Core, opt => opt.MapFrom(r => r.Core))
                .ForMember(x => x.StartersLeavers, opt => opt.MapFrom(r => r.StartersLeavers))
                .ReverseMap();

            // UserCreated and Users have different names, so AutoMapper's name matching alone
            // would not pair them. This explicit MapFrom is what fills Users. The elements inside
            // UserCreated and Permissions are converted with the Payslip item maps further down.
            // Under default settings, a null source list becomes an empty list rather than null.
            CreateMap<PayslipGroupsCollection, ServiceGroupCollection>()
                .ForMember(x => x.Users, opt => opt.MapFrom(r => r.UserCreated))
                .ForMember(x => x.Permissions, opt => opt.MapFrom(r => r.Permissions))
                .ReverseMap();

            // Follows the same pattern as the payslip collection map. Users is filled from
            // UserCreated and Permissions from Permissions, with elements converted by the
            // Timesheet item maps below. ReverseMap lets a ServiceGroupCollection be mapped back
            // into a TimesheetGroupsCollection when that type is requested.
            CreateMap<TimesheetGroupsCollection, ServiceGroupCollection>()
                .ForMember(x => x.Users, opt => opt.MapFrom(r => r.UserCreated))
                .ForMember(x => x.Permissions, opt => opt.MapFrom(r => r.Permissions))
                .ReverseMap();

            // Same pairing for the documents section. Without this map, the Documents property of
            // the outer map has no type map to use, and mapping it throws.
            CreateMap<DocumentGroupsCollection, ServiceGroupCollection>()
                .ForMember(x => x.Users, opt => opt.MapFrom(r => r.UserCreated))
                .ForMember(x => x.Permissions, opt => opt.MapFrom(r => r.Permissions))
                .ReverseMap();

            // Same pairing for the Hr section. The reverse map is picked only when the caller, or
            // a destination property, asks for HrGroupsCollection specifically. That is because
            // six reverse maps share ServiceGroupCollection as their source.
            CreateMap<HrGroupsCollection, ServiceGroupCollection>()
                .ForMember(x => x.Users, opt => opt.MapFrom(r => r.UserCreated))
                .ForMember(x => x.Permissions, opt => opt.MapFrom(r => r.Permissions))
                .ReverseMap();

            // Same pairing for the Core section, and it feeds the Core property of the outer map.
            // Users comes from UserCreated and Permissions keeps its name.
            CreateMap<CoreGroupsCollection, ServiceGroupCollection>()
                .ForMember(x => x.Users, opt => opt.MapFrom(r => r.UserCreated))
                .ForMember(x => x.Permissions, opt => opt.MapFrom(r => r.Permissions))
                .ReverseMap();

            // Same pairing for the StartersLeavers section. It is the last of the six collection
            // maps that the outer map depends on.
            CreateMap<StartersLeaversGroupsCollection, ServiceGroupCollection>()
                .ForMember(x => x.Users, opt => opt.MapFrom(r => r.UserCreated))
                .ForMember(x => x.Permissions, opt => opt.MapFrom(r => r.Permissions))
                .ReverseMap();

            #region AllOfPayslipGroupsCollection //PayslipGroupsCollection
            // Converts one UserCreated element of the payslip section into a ServiceGroup, copying
            // the eight listed fields one to one. If the two sides give a field different types,
            // AutoMapper's built-in conversion applies. If there is no such conversion, mapping
            // fails.
            CreateMap<AllOfPayslipGroupsCollectionUserCreatedItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();

            // Permission elements become the same ServiceGroup type as UserCreated elements. So on
            // the ServiceGroupCollection side, Users and Permissions hold items of one shared
            // shape, whichever list they came from. ReverseMap gives ServiceGroup a separate map
            // back to this item type.
            CreateMap<AllOfPayslipGroupsCollectionPermissionsItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();
            #endregion

            #region AllOfTimesheetGroupsCollection //TimesheetGroupsCollection
            // The timesheet section's UserCreated elements map onto ServiceGroup with the same
            // eight fields as the payslip items. A field added to ServiceGroup must be handled in
            // every item map, or it stays unset for that section.
            CreateMap<AllOfTimesheetGroupsCollectionUserCreatedItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();

            // Timesheet permission elements map into ServiceGroup field for field. ReverseMap lets
            // a ServiceGroup from Permissions be turned back into this item type.
            CreateMap<AllOfTimesheetGroupsCollectionPermissionsItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();
            #endregion

            #region AllOfDocumentGroupsCollection //DocumentGroupsCollection
            // The documents section's UserCreated elements use the same eight-field mapping into
            // ServiceGroup as the other sections.
            CreateMap<AllOfDocumentGroupsCollectionUserCreatedItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();

            // Documents permission elements follow the same eight-field pairing, so document
            // Permissions and document Users both end up as ServiceGroup.
            CreateMap<AllOfDocumentGroupsCollectionPermissionsItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();
            #endregion

            #region AllOfHrGroupsCollection //HrGroupsCollection
            // The Hr section's UserCreated elements map into ServiceGroup. With these, the
            // HrGroupsCollection map can convert its Users list.
            CreateMap<AllOfHrGroupsCollectionUserCreatedItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();

            // Hr permission elements map into ServiceGroup with the same fields, so the Hr
            // collection map can convert Permissions too.
            CreateMap<AllOfHrGroupsCollectionPermissionsItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();
            #endregion

            #region AllOfCoreGroupsCollection //CoreGroupsCollection
            // The Core section's UserCreated elements map into ServiceGroup with the shared eight
            // fields.
            CreateMap<AllOfCoreGroupsCollectionUserCreatedItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();

            // Core permission elements map into ServiceGroup. ReverseMap covers the trip back to
            // this item type.
            CreateMap<AllOfCoreGroupsCollectionPermissionsItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();
            #endregion

            #region AllOfStartersLeaversGroupsCollection //StartersLeaversGroupsCollection
            // The StartersLeavers section's UserCreated elements map into ServiceGroup with the
            // same eight fields as every other section.
            CreateMap<AllOfStartersLeaversGroupsCollectionUserCreatedItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();

            // StartersLeavers permission elements map into ServiceGroup. With this map, all six
            // sections have both item maps, and the outer map can convert every section's Users
            // and Permissions lists.
            CreateMap<AllOfStartersLeaversGroupsCollectionPermissionsItems, ServiceGroup>()
                .ForMember(x => x.GroupType, opt => opt.MapFrom(r => r.GroupType))
                .ForMember(x => x.Application, opt => opt.MapFrom(r => r.Application))
                .ForMember(x => x.Id, opt => opt.MapFrom(r => r.Id))
                .ForMember(x => x.CompanyId, opt => opt.MapFrom(r => r.CompanyId))
                .ForMember(x => x.GroupName, opt => opt.MapFrom(r => r.GroupName))
                .ForMember(x => x.PersonType, opt => opt.MapFrom(r => r.PersonType))
                .ForMember(x => x.Updated, opt => opt.MapFrom(r => r.Updated))
                .ForMember(x => x.Created, opt => opt.MapFrom(r => r.Created))
                .ReverseMap();
            #endregion

        }

        #endregion
    }
}
