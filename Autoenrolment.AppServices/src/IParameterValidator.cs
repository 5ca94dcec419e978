using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace Autoenrolment.AppServices
{
    /// <summary>
    ///     Provides validation for values that are required
    /// </summary>
    public interface IParameterValidator
    {
        /// <summary>
        ///     List of current validation results
        /// </summary>
        IValidationCollection ValidationResults { get; }

        /// <summary>
        ///     Reset the results
        /// </summary>
        void Reset();

        /// <summary>
        ///     Employees are required
        /// </summary>
        bool ValidateEmployeesRequired(IEnumerable<EmployeeDTO> employees);

        /// <summary>
        ///     Provider is required
        /// </summary>
        bool ValidateProviderRequired(ProviderDTO provider);

        /// <summary>
        ///     File or folder path is required
        /// </summary>
        bool ValidateFileOrFolderPathRequired(string fileOrFolderPath);

        /// <summary>
        ///     File must exist
        /// </summary>
        bool ValidateFileExists(string filePath);

        /// <summary>
        ///     Folder must exist
        /// </summary>
        bool ValidateFolderExists(string folderPath);
    }
}
