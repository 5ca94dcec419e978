/*
 * Abstract base for pension validators: it binds the generic validator to the pension
 * header/footer, record and file types, and reports a record's location as its
 * AlternativeUniqueId.
 */
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public abstract class PensionDataValidator : DataValidator<PensionHeaderFooterRecord, PensionDataRecord,PensionFileData>
    {
        protected PensionDataValidator(IFieldValidator fieldValidator) : base(fieldValidator)
        {
        }

        protected string GetRecordLocation(PensionDataRecord record)
        {
            return record.AlternativeUniqueId;
        }
    }
}
