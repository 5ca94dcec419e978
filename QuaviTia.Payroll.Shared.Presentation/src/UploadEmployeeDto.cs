/*
 * Plain settable implementation of IUploadEmployee with no validation; every property may be null,
 * including both dates.
 */
using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public class UploadEmployeeDto : IUploadEmployee
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime? DOB { get; set; }

        public string NiNumber { get; set; }

        public DateTime? StartDate { get; set; }
    }
}
