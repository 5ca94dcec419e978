using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    /// <summary>
    /// The user who owns a business in the organisation service.
    /// </summary>
    public class OwnerDto
    {
        public Guid Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public List<UserAuthDto> UserAuths { get; set; }
    }
}
