/*
 * Checks the parameters of import and export requests before they run, delegating each check to an
 * IParameterValidator. Each Validate call resets the validator, then gives a fresh result object
 * its ValidationResults collection, so failures the checks record show up there. The
 * required-value checks run in a fixed order, and the first one that fails returns at once. The
 * file or folder existence check runs only when all of them pass, and its outcome does not change
 * what is returned.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.AppServices;

namespace Autoenrolment.AppServices
{
    public class ImportExportOperationsValidator : IImportExportOperationsValidator
    {
        private IParameterValidator _validation;

        public ImportExportOperationsValidator() : this(new ParameterValidator())
        {
        }

        // For unit testing
        public ImportExportOperationsValidator(IParameterValidator validation)
        {
            _validation = validation;
        }

        public IEmployeeImportResult Validate(ImportMechanism importMechanism, ImportOperation operation, ProviderDTO provider,
            string fileOrFolderName, IEnumerable<EmployeeDTO> employees = null)
        {
            EmployeeImportResult commandOperationResult = new EmployeeImportResult();
            _validation.Reset();
            commandOperationResult.Validation = _validation.ValidationResults;

            // Employees are required only for the Import operation; other operations skip this
            // check, so a null list passes.
            if (operation == ImportOperation.Import && !_validation.ValidateEmployeesRequired(employees))
            {
                return commandOperationResult;
            }

            if (!_validation.ValidateProviderRequired(provider))
            {
                return commandOperationResult;
            }

            if (!_validation.ValidateFileOrFolderPathRequired(fileOrFolderName))
            {
                return commandOperationResult;
            }

            // The File mechanism checks the path as a file; any other mechanism checks it as a
            // folder.
            if (importMechanism == ImportMechanism.File)
            {
                _validation.ValidateFileExists(fileOrFolderName);
            }
            else
            {
                _validation.ValidateFolderExists(fileOrFolderName);
            }

            return commandOperationResult;
        }
        
        public IEmployeeExportResult Validate(ProviderDTO provider, string folderPath)
        {
            EmployeeExportResult commandOperationResult = new EmployeeExportResult();
            _validation.Reset();

            commandOperationResult.Validation = _validation.ValidationResults;

            if (!_validation.ValidateProviderRequired(provider))
            {
                return commandOperationResult;
            }

            if (!_validation.ValidateFileOrFolderPathRequired(folderPath))
            {
                return commandOperationResult;
            }

            _validation.ValidateFolderExists(folderPath);

            return commandOperationResult;
        }
    }
}
