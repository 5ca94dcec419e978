/*
 * Holds one service group's ids, type, name, person type and timestamps. Every constructor
 * argument defaults to null, so any subset can be supplied.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class ServiceGroup
    {
        public ServiceGroup(string id = null, string companyId = null, ServiceGroupType? groupType = null, string groupName = null, ServicePersonType? personType = null, DateTime? updated = null, DateTime? created = null)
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
        /// <summary>
        /// Application is not a constructor parameter, so it stays null unless set afterwards.
        /// </summary>
        public string Application { get; set; }
        public ServicePersonType? PersonType { get; set; }
        public DateTime? Updated { get; set; }
        public DateTime? Created { get; set; }
    }
}
