/*
 * Provides a base for file validators that run a per-row hook over every row and then a hook over
 * the header/footer data, once for cleansing and once for validation. Each public call first swaps
 * in a new results collection, which the property setter hands to the field helpers and to the
 * subclass before any hook runs, so every finding of one call lands in the single collection
 * returned to the caller.
 */
namespace SDK.DataProvision.Interfaces
{
    // TFile is the file data type, THeaderFooter is the additional data, and TRecordData is the individual record
    public abstract class DataValidator<THeaderFooter, TRecordData, TFile> : IDataValidator<TFile> where THeaderFooter : new() where TFile:class, IFileData<THeaderFooter, TRecordData>
    {

        protected DataValidator(IFieldValidator fieldValidator)
        {
            FieldValidator = fieldValidator;
        }

        protected abstract void SetValidationResults(IValidationResults validationResults);
        protected abstract void CleanseAdditionalData(TFile data);
        protected abstract void CleanseRow(TRecordData row, THeaderFooter additionalData);
        protected abstract void ValidateAdditionalData(TFile data);
        protected abstract void ValidateRow(TRecordData row, THeaderFooter additionalData);

        protected IFieldCleanser FieldCleanser { get; private set; }
        protected IFieldValidator FieldValidator { get; private set; }
        IValidationResults _validationResults = new ValidationResults();
        protected IValidationResults ValidationResults
        {
            get { return _validationResults; }
            // Sharing one instance means the field helpers' findings and the subclass's own
            // findings end up together; a helper that is null is skipped.
            private set
            {
                _validationResults = value;
                if (FieldCleanser != null) FieldCleanser.Results = value;
                if (FieldValidator != null) FieldValidator.Results = value;
                SetValidationResults(value);
            }
        }

        public IValidationResults Cleanse(TFile data)
        {
            // A fresh collection per call keeps findings from an earlier Cleanse or Validate out
            // of this call's return value.
            ValidationResults = new ValidationResults();
            CleanseRows(data);
            CleanseAdditionalData(data);
            return ValidationResults;
        }

        public IValidationResults Validate(TFile data)
        {
            ValidationResults = new ValidationResults();
            ValidateRows(data);
            ValidateAdditionalData(data);
            return ValidationResults;
        }

        void CleanseRows(TFile data)
        {
            foreach (var row in data.Rows)
            {
                CleanseRow(row, data.AdditionalData);
            }
        }

        void ValidateRows(TFile data)
        {
            foreach (var row in data.Rows)
            {
                ValidateRow(row, data.AdditionalData);
            }
        }
    }
}
