/*
 * Checks import parameters (employee list, pension provider, path, file and folder) and adds an
 * error entry to a shared validation collection for each check that fails. Each Validate method
 * returns false on failure and true otherwise, so callers can stop early while messages pile up
 * across calls. Entries remain until Reset clears them.
 */
using System.Collections.Generic;
using System.IO;

using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;

using SDK.API.Interfaces;
using SDK.AppServices;

namespace Autoenrolment.AppServices
{
    public class ParameterValidator : IParameterValidator
    {
        /// <summary>
        /// Only the constructors assign this, so every check writes to the same collection.
        /// </summary>
        public IValidationCollection ValidationResults { get; private set; }

        public ParameterValidator() : this(new CommandResults())
        {
            
        }

        /// <summary>
        /// Stores the collection as given, so failures are appended to whatever entries it already
        /// holds.
        /// </summary>
        public ParameterValidator(IValidationCollection validation)
        {
            ValidationResults = validation;
        }

        /// <summary>
        /// Call between runs so that errors from an earlier check do not carry over into the next
        /// result.
        /// </summary>
        public void Reset()
        {
            ValidationResults.Clear();
        }

        public bool ValidateEmployeesRequired(IEnumerable<EmployeeDTO> employees)
        {
            if (employees == null)
            {
                ValidationResults.Add(new ValidationResultClientImpl { Description = "The employees to import cannot be null.", ResultType = ValidationResultType.Error, });
                return false;
            }
            return true;
        }

        public bool ValidateProviderRequired(ProviderDTO provider)
        {
            if (provider == null)
            {
                ValidationResults.Add(new ValidationResultClientImpl { Description = "The pension provider cannot be null.", ResultType = ValidationResultType.Error, });
                return false;
            }
            return true;
        }

        public bool ValidateFileOrFolderPathRequired(string fileOrFolderPath)
        {
            // A whitespace-only path such as "   " also fails here.
            if (string.IsNullOrWhiteSpace(fileOrFolderPath))
            {
                ValidationResults.Add(new ValidationResultClientImpl { Description = "The path is null or empty.", ResultType = ValidationResultType.Error, });
                return false;
            }
            return true;
        }

        public bool ValidateFileExists(string filePath)
        {
            // File.Exists is false for a null or empty path and for a directory path, so checking
            // the path first gives a more specific message.
            if (!File.Exists(filePath))
            {
                ValidationResults.Add(new ValidationResultClientImpl { Description = "The file does not exist.", ResultType = ValidationResultType.Error, });
                return false;
            }
            return true;
        }

        public bool ValidateFolderExists(string folderPath)
        {
            // Directory.Exists is likewise false for a path that names a file.
            if (!Directory.Exists(folderPath))
            {
                ValidationResults.Add(new ValidationResultClientImpl { Description = "The folder does not exist.", ResultType = ValidationResultType.Error, });
                return false;
            }
            return true;
        }
    }
}
