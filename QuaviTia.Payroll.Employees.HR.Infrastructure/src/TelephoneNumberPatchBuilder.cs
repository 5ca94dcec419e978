/*
 * Builds update bodies for the main and mobile phone numbers from the phone differences. It reads
 * the stored employee so each number keeps its current main flag. A body stays null unless that
 * number was added or modified, so HasChanges can be true while one or both bodies are null, for
 * example after a removal only. Type names are matched against the Key of SxpServiceIdentifiers
 * entries, and their Value is sent as the type id.
 */
using System.Linq;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class TelephoneNumberPatchBuilder
    {
        /// <summary>
        /// serviceEmployee is dereferenced without a null check whenever phone changes exist, so it
        /// must be supplied in that case.
        /// </summary>
        public static (bool HasChanges, Anonymous13 Main, Anonymous13 Mobile) Build(PersonDifferences differences, V2GetEmployeeResponseModel serviceEmployee)
        {
            if (differences?.PhoneNumberDifferences?.HasChanges() == true)
            {
                var phoneNumberDiff = differences.PhoneNumberDifferences;
                Anonymous13 mainPhoneNumber = null;
                Anonymous13 mobilePhoneNumber = null;

                // The main number counts as currently main when any stored number with
                // IsMainNumber set has a type name equal to the main type's Key. A null
                // PhoneNumbers list gives false through the == true comparison.
                var isMainPhoneNumberCurrentlyMain = serviceEmployee.PhoneNumbers?.Any(p => p.IsMainNumber && p.PhoneNumberType.Name == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MainSxpPhoneNumberType].Key) == true;

                var isMobilePhoneNumberCurrentlyMain = serviceEmployee.PhoneNumbers?.Any(p => p.IsMainNumber && p.PhoneNumberType.Name == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MobileSxpPhoneNumberType].Key) == true;

                if (phoneNumberDiff.MainPhoneNumber.State == PropertyState.HasBeenModified || phoneNumberDiff.MainPhoneNumber.State == PropertyState.HasBeenAdded) 
                {
                    // IsMainNumber carries the stored flag forward, so editing a number does not
                    // move the main designation.
                    mainPhoneNumber = new Anonymous13
                    {
                        Number = phoneNumberDiff.MainPhoneNumber.NewValue,
                        IsMainNumber = isMainPhoneNumberCurrentlyMain,
                        PhoneNumberType = new PhoneNumberType 
                        {
                            Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MainSxpPhoneNumberType].Value.ToString()
                        }
                    };
                }

                if (phoneNumberDiff.MobilePhoneNumber.State == PropertyState.HasBeenModified || phoneNumberDiff.MobilePhoneNumber.State == PropertyState.HasBeenAdded) 
                { 
                    mobilePhoneNumber = new Anonymous13
                    {
                        Number = phoneNumberDiff.MobilePhoneNumber.NewValue,
                        IsMainNumber = isMobilePhoneNumberCurrentlyMain,
                        PhoneNumberType = new PhoneNumberType
                        {
                            Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MobileSxpPhoneNumberType].Value.ToString()
                        }
                    };
                }
                // True is returned even when both bodies are null, because HasChanges reflects the
                // differences and not whether a body was built.
                return (true, mainPhoneNumber, mobilePhoneNumber);
            }

            return (false, null, null);
        }
    }
}
