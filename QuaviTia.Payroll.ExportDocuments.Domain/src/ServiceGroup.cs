/*
 * Models service groups. The enums give group and person types with EnumMember wire names.
 * ServiceGroup holds one group, ServiceGroupCollection splits groups into Users and Permissions
 * lists, and ServiceGroups holds one such collection per product area. ServiceGroupCollection
 * starts with empty lists, but ServiceGroups leaves every area null unless one is passed in.
 * Readers must therefore check each area for null before reaching its lists.
 */
using QuaviTia.Payroll.ExportDocuments.Domain;
using System;
using System.Runtime.Serialization;

namespace QuaviTia.Payroll.ExportDocuments.Domain
{
    public enum ServiceGroupType
    {
        /// <summary>
        /// Serializers that honour EnumMember write and read the Value text, so USERCREATED travels
        /// as USER_CREATED. Values start at 1, leaving 0 unnamed.
        /// </summary>
        [EnumMember(Value = "PERMISSIONS")]
        PERMISSIONS = 1,
        [EnumMember(Value = "USER_CREATED")]
        USERCREATED = 2,
    }

    public enum ServicePersonType
    {
        [EnumMember(Value = "EMPLOYER")]
        EMPLOYER = 1,
        [EnumMember(Value = "EMPLOYEE")]
        EMPLOYEE = 2,
        [EnumMember(Value = "ADMIN")]
        ADMIN = 3,
    }
}

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class ServiceGroup
    {
        /// <summary>
        /// Every parameter is optional, so new ServiceGroup() gives an all-null group. Application
        /// has no parameter and is set only through its property.
        /// </summary>
        public ServiceGroup(
                            string id = null,
                            string companyId = null,
                            ServiceGroupType? groupType = null,
                            string groupName = null,
                            ServicePersonType? personType = null,
                            DateTime? updated = null,
                            DateTime? created = null
        )
        {
            Id = id;
            CompanyId = companyId;
            GroupType = groupType;
            GroupName = groupName;
            PersonType = personType;
            Updated = updated;
            Created = created;
        }

        public string Id { get; set; }
        public string CompanyId { get; set; }
        public ServiceGroupType? GroupType { get; set; }
        public string GroupName { get; set; }
        public string Application { get; set; }
        public ServicePersonType? PersonType { get; set; }
        public DateTime? Updated { get; set; }
        public DateTime? Created { get; set; }
    }

    public class ServiceGroupCollection
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check unless a setter
        /// replaces a list with null.
        /// </summary>
        public ServiceGroupCollection()
        {
            Users = new System.Collections.Generic.List<ServiceGroup>();
            Permissions = new System.Collections.Generic.List<ServiceGroup>();
        }
        public System.Collections.Generic.List<ServiceGroup> Users { get; set; }
        public System.Collections.Generic.List<ServiceGroup> Permissions { get; set; }
    }

    public class ServiceGroups
    {
        /// <summary>
        /// C# picks this overload for new ServiceGroups() over the one below whose parameters are
        /// all optional. Both leave every area null.
        /// </summary>
        public ServiceGroups() { }
        public ServiceGroups(
                            ServiceGroupCollection payslips = null,
                            ServiceGroupCollection timesheets = null,
                            ServiceGroupCollection documents = null,
                            ServiceGroupCollection hr = null,
                            ServiceGroupCollection core = null,
                            ServiceGroupCollection startersLeavers = null
                            )
        {
            Payslips = payslips;
            Timesheets = timesheets;
            Documents = documents;
            Hr = hr;
            Core = core;
            StartersLeavers = startersLeavers;
        }
        public ServiceGroupCollection Payslips { get; set; }
        public ServiceGroupCollection Timesheets { get; set; }
        public ServiceGroupCollection Documents { get; set; }
        public ServiceGroupCollection Hr { get; set; }
        public ServiceGroupCollection Core { get; set; }
        public ServiceGroupCollection StartersLeavers { get; set; }
    }
}
