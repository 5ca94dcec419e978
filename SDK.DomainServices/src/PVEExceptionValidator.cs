/*
 * Fills the four field checks of the PVE exception base with iterators that yield nothing, so
 * every field the context selects passes and Validate returns only what the inherited
 * AdditionalValidation hook produces, which by default is nothing.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class PVEExceptionValidator : PVEExceptionValidatorInternal
    {
        public override IEnumerable<ValidationResult> ValidateEmployeeTitle(PVEExceptionEntity entity)
        {
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateEmployeeForename(PVEExceptionEntity entity)
        {
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateEmployeeSurname(PVEExceptionEntity entity)
        {
            yield break;
        }

        public override IEnumerable<ValidationResult> ValidateEmployeeNINumber(PVEExceptionEntity entity)
        {
            yield break;
        }
    }
}
