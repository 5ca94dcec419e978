/*
 * Holds the outcome of an employee export preview: validation results, the employee rows and file
 * data. The constructor starts both collections empty, while FileData stays null until it is
 * assigned.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.AppServices
{
    public class EmployeeExportPreviewResult : IEmployeeExportPreviewResult
    {
        public IValidationCollection Validation { get; set; }
        public ICollection<EmployeeDTO> Data { get; set; }
        public IFileData FileData { get; set; }

        public EmployeeExportPreviewResult()
        {
            Validation = new CommandResults();
            Data = new List<EmployeeDTO>();
        }
    }
}
