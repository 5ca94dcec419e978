/*
 * Fixed identifiers of service types, kept as a map from each SxpTypes member to a name string and
 * a Guid, plus three constant strings for locale and source. The map is built once when the class
 * is first used. Every Guid.Parse runs at that point, so a failing entry makes the whole type
 * unusable.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums
{
    public static class SxpServiceIdentifiers
    {
        /// <summary>
        /// A new read-only wrapper is made on every read around the same private dictionary. For
        /// example, SxpTypeValues[SxpTypes.Email_Main].Key gives "MainEmail" and .Value gives the
        /// Guid on that entry. A key with no entry throws KeyNotFoundException, so use TryGetValue
        /// where a member may be absent.
        /// </summary>
        public static IReadOnlyDictionary<SxpTypes, KeyValuePair<string, Guid>> SxpTypeValues => new ReadOnlyDictionary<SxpTypes, KeyValuePair<string, Guid>>(SxpTypeValuesDictionary); 

        /// <summary>
        /// These return constant strings on every call and are not read from the dictionary below.
        /// AddressLocaleId is a different string from the name stored under Address_Locale_UK.
        /// </summary>
        public static string AddressLocaleId    => "AddressLocaleUk";
        public static string LocaleCode         => "en-GB";
        public static string ExternalSource     => "Sage50UKPayroll";

        /// <summary>
        /// Nineteen entries, each with a distinct key. A duplicate key would make the collection
        /// initialiser throw during type initialisation. The name strings, for instance "Main" and
        /// "Mobile", are returned exactly as written here.
        /// </summary>
        private static Dictionary<SxpTypes, KeyValuePair<string, Guid>> SxpTypeValuesDictionary = new Dictionary<SxpTypes, KeyValuePair<string, Guid>>()
        {
            { SxpTypes.Addresses_Main,                 new KeyValuePair<string, Guid>("MainAddress",               Guid.Parse ("bdb20625-53dd-82d6-aed1-8c89c8f25877")) },
            { SxpTypes.Addresses_Bank,                 new KeyValuePair<string, Guid>("BankAddress",               Guid.Parse ("160afb15-2bcf-dca0-0ec2-20e2739f4b9e")) },
            { SxpTypes.Address_Locale_UK,              new KeyValuePair<string, Guid>("UK_Address_Locale",         Guid.Parse ("67abfdb2-878d-8639-a479-232e202b04fb")) },
            { SxpTypes.Gender_Female,                  new KeyValuePair<string, Guid>("UK_Female",                 Guid.Parse ("437b6eb7-198d-712c-8c52-eedbcaa5e830")) },
            { SxpTypes.Gender_Male,                    new KeyValuePair<string, Guid>("UK_Male",                   Guid.Parse ("88ca5dc7-2496-d33e-ab77-6026bd856b7e")) },
            { SxpTypes.Email_Main,                     new KeyValuePair<string, Guid>("MainEmail",                 Guid.Parse ("1316c18b-a865-fd91-c16e-aab0e7c9fd87")) },
            { SxpTypes.Email_Personal,                 new KeyValuePair<string, Guid>("PersonalEmail",             Guid.Parse ("d2d6348d-c87d-6442-e3e4-689425051867")) },
            { SxpTypes.Telephone_Main,                 new KeyValuePair<string, Guid>("Main",                      Guid.Parse ("0e37a884-c843-eedd-6f27-402099064b33")) },
            { SxpTypes.Telephone_Mobile,               new KeyValuePair<string, Guid>("Mobile",                    Guid.Parse ("7b54beb0-a25a-4ac8-189f-081be47f9914")) },
            { SxpTypes.Telephone_Work,                 new KeyValuePair<string, Guid>("WorkPhoneNumber",           Guid.Parse ("218dddb0-8aea-3feb-17cc-1363bf7de8a0")) },
            { SxpTypes.RegistrationNumber_NINO,        new KeyValuePair<string, Guid>("NationalInsuranceRegistrationNumber", Guid.Parse ("d6d904e9-04eb-22bb-8029-b6477672cad2")) },
            { SxpTypes.RegistrationNumber_PAYE,        new KeyValuePair<string, Guid>("PayeRegistrationNumber",    Guid.Parse ("9b308ced-3263-1d6e-0863-27aaf27dbd8a")) },
            { SxpTypes.MaritalStatus_Single,           new KeyValuePair<string, Guid>("UK_Single",                 Guid.Parse ("54c8f93e-8f9f-4272-fdae-ccb4107f8b69")) },
            { SxpTypes.MaritalStatus_Married,          new KeyValuePair<string, Guid>("UK_Married",                Guid.Parse ("19ceeed0-1df4-465b-b6ed-6357ec763330")) },
            { SxpTypes.MaritalStatus_Widowed,          new KeyValuePair<string, Guid>("UK_Widowed",                Guid.Parse ("9ff6b7ac-95c8-f271-3b0a-09b1a37d2075")) },
            { SxpTypes.MaritalStatus_Divorced,         new KeyValuePair<string, Guid>("UK_Divorced",               Guid.Parse ("1e1c87b2-b4f1-8a0a-c7b1-3717dd6f4c8e")) },
            { SxpTypes.MaritalStatus_CivilPartnership, new KeyValuePair<string, Guid>("UK_CivilPartnership",       Guid.Parse ("c63c5722-2411-85d8-61fd-da3e35a44235")) },
            { SxpTypes.MaritalStatus_Other,            new KeyValuePair<string, Guid>("UK_Other",                  Guid.Parse ("001bcf17-a62b-4bbe-6523-290fee3d4bcd")) },
            { SxpTypes.SubType_Individual,             new KeyValuePair<string, Guid>("Individual",                Guid.Parse ("e09ab723-0ffc-a307-6695-98dd23c694cc")) },
        };
    }
}
