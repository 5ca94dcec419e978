/*
 * Holds the outcome of an employee export. The validation collection is split on demand into
 * employee-specific results and all other results. Data lists the export records written, and
 * ExportFolderPath gives the folder they went to. The constructor starts both collections empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace Autoenrolment.AppServices
{
    public class EmployeeExportResult : IEmployeeExportResult
    {
        public IValidationCollection Validation { get; set; }

        public IEnumerable<IEmployeeValidationResult> EmployeeValidationResults => Validation.Where(v => v is IEmployeeValidationResult).Select(v => v as IEmployeeValidationResult);
        /// <summary>
        /// Keeps every entry that is not an IEmployeeValidationResult, and this includes null
        /// entries, because `as` on null gives null.
        /// </summary>
        public IEnumerable<IValidationResult> NonEmployeeValidationResults => Validation.Where(v => v as IEmployeeValidationResult is null);
        public ICollection<ExportDTO> Data { get; set; }
        /// <summary>
        /// Taken from the first export's FilePath only. For example, a path ending in exports\a.csv
        /// yields its exports folder. Returns an empty string when Data is null or empty.
        /// </summary>
        public string ExportFolderPath
        {
            get
            {
                if (Data != null)
                {
                    var export = Data.FirstOrDefault();
                    if (export != null)
                    {
                        return Path.GetDirectoryName(export.FilePath);
                    }
                }

                return string.Empty;
            }
        }

        public EmployeeExportResult()
        {
            Validation = new CommandResults();
            Data = new List<ExportDTO>();
        }
    }
}
