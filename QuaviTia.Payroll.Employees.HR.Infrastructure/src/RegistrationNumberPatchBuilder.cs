/*
 * Turns the NI number difference into a state and at most one body. An added number gets a create
 * request, a modified number gets a partial Anonymous12 update, and a removed number gets no body.
 * Null input, no changes, or any other NiNumber state returns IsUnchanged with both bodies null.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class RegistrationNumberPatchBuilder
    {
        public static (PropertyState State, Anonymous12 NiNumberBody, V1CreateRegistrationNumberForAnEntityRequestModel PostNiNumberBody) Build(PersonDifferences personDifferences)
        {
            if (personDifferences?.NiNumberDifference?.HasChanges() == true)
            {
                var niNumberDiff = personDifferences.NiNumberDifference;

                // HasChanges is checked on the container, but the branch is chosen from the inner
                // NiNumber state. A container that reports changes while NiNumber is unchanged
                // therefore falls through to IsUnchanged.
                if (niNumberDiff.NiNumber.State == PropertyState.HasBeenAdded)
                {
                    var postBody = BuildPostNiNumberBody(niNumberDiff);
                    return (PropertyState.HasBeenAdded, null, postBody);
                }
                else if (niNumberDiff.NiNumber.State == PropertyState.HasBeenRemoved)
                {
                    return (PropertyState.HasBeenRemoved, null, null);
                }
                else if (niNumberDiff.NiNumber.State == PropertyState.HasBeenModified)
                {
                    var patchBody = new Anonymous12();
                    // If IsModified is false here, the body is still returned with
                    // RegistrationNumber unset.
                    if (niNumberDiff.NiNumber.IsModified)
                    {
                        patchBody.RegistrationNumber = niNumberDiff.NiNumber.NewValue;
                    }

                    return (PropertyState.HasBeenModified, patchBody, null);
                }
            }

            return (PropertyState.IsUnchanged, null, null);
        }

        /// <summary>
        /// The create request pairs the new number with the primary NI registration number type id,
        /// taken from the Value of its SxpServiceIdentifiers entry.
        /// </summary>
        private static V1CreateRegistrationNumberForAnEntityRequestModel BuildPostNiNumberBody(NiNumberDifference niNumberDiff)
        {
            return new V1CreateRegistrationNumberForAnEntityRequestModel
                {
                    RegistrationNumber = niNumberDiff.NiNumber.NewValue,
                    RegistrationNumberType = new RegistrationNumberType
                    {
                        Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PrimaryNIRegistrationNumberType].Value.ToString()
                    }
                };
        }
    }
}
