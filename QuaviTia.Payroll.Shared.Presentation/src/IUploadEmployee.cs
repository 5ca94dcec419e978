/*
 * Minimal employee record for uploads, with names, NiNumber, and a DOB and StartDate that may be
 * left null.
 */
using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IUploadEmployee
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        DateTime? DOB { get; set; }
        string NiNumber { get; set; }
        DateTime? StartDate { get; set; }
    }
}
