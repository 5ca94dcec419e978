using Druid.MVVM.WPF.Wrappers;
using PensionProviders.AppServices.Interfaces.Providers;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// A validation result the provider gave for a submission or, with a field name, for one field
    /// of a row.
    /// </summary>
    public class SubmissionErrorWrapper : WrapperBase<PDXProviderValidationResultDTO>
    {
        public SubmissionErrorWrapper(PDXProviderValidationResultDTO dto, string fieldName = null) : base(dto)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }

        public string Severity { get; set; }

        public string Message { get; set; }

        public string ApplicationCode { get; set; }

        public string Location { get; set; }

        public string Link { get; set; }
    }
}
