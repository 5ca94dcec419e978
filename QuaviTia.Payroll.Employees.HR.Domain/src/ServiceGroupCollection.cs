/*
 * Pairs two ServiceGroup lists, Users and Permissions. Both start empty, though the setters can
 * still replace either with null.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class ServiceGroupCollection
    {
        public ServiceGroupCollection()
        {
            Users = new List<ServiceGroup>();
            Permissions = new List<ServiceGroup>();
        }

        public List<ServiceGroup> Users { get; set; }
        public List<ServiceGroup> Permissions { get; set; }
    }
}
