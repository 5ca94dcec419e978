/*
 * Link from a business to another business, used in BusinessDto.RelatedPartners and
 * RelatedAccountants.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class RelatedBusinessDto
    {
        public Guid BusinessId { get; set; }
        public string BusinessName { get; set; }
        public Guid AccountId { get; set; }
        public string Type { get; set; }
        public string OwnerUserEmail { get; set; }
        public Guid OwnerUserId { get; set; }
    }
}
