/*
 * Pairs an employee DTO with its raw row, whose members are resolved only at runtime.
 */
using Autoenrolment.AppServices.Interfaces;
using SDK.AppServices;

namespace Autoenrolment.AppServices
{
    public class ImportMethodData
    {
        public Interfaces.DTOs.EmployeeDTO Employee { get; set; }
        public dynamic RowData { get; set; }
    }
}
