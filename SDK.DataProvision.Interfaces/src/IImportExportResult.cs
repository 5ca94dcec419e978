/*
 * Common outcome of any import or export: a success flag and the validation findings.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IImportExportResult
    {
        bool Succeeded { get; }
        IValidationResults ValidationResults { get; }
    }
}
