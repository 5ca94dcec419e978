/*
 * AdhocReportValidator adds nothing to its AdhocReportValidatorInternal base.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class AdhocReportValidator : AdhocReportValidatorInternal
    {

    }
}
