/*
 * Holds the outcome of an employee import: the validation results and the employee rows read. The
 * constructor starts both as empty collections so callers can add to them without null checks.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace Autoenrolment.AppServices
{
    public class EmployeeImportResult : IEmployeeImportResult
    {
        public IValidationCollection Validation { get; set; }
        public ICollection<EmployeeDTO> Data { get; set; }

        public EmployeeImportResult()
        {
            Validation = new CommandResults();
            Data = new List<EmployeeDTO>();
        }
    }
}
