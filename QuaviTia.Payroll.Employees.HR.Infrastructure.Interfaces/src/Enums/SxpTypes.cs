/*
 * Gives each contact, address, registration, gender and marital-status kind one numeric
 * identifier, then lists further names that share those same values.
 */
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums
{
    /// <summary>
    /// Adding members at the end keeps the numeric values of existing members unchanged.
    /// </summary>
    public enum SxpTypes
    {
        /// <summary>
        /// Implicit numbering starts here at 0, so default(SxpTypes) equals Addresses_Main and each
        /// of its aliases.
        /// </summary>
        Addresses_Main,
        Addresses_Bank,
        Address_Locale_UK,
        Gender_Female,
        Gender_Male,
        Email_Main,
        Email_Personal,
        Telephone_Main,
        Telephone_Mobile,
        Telephone_Work,
        RegistrationNumber_NINO,
        RegistrationNumber_PAYE,
        SubType_Individual,
        MaritalStatus_Single,
        MaritalStatus_Married,
        MaritalStatus_Widowed,
        MaritalStatus_Divorced,
        /// <summary>
        /// MaritalStatus_CivilPartnership (17) and MaritalStatus_Other (18) have no alias.
        /// </summary>
        MaritalStatus_CivilPartnership,
        MaritalStatus_Other,

        // The names the HR service clients and mappings give these identifiers.
        Male = Gender_Male,
        Female = Gender_Female,
        MainAddress = Addresses_Main,
        SxpMainAddress = Addresses_Main,
        MainAddressType = Addresses_Main,
        AddressType = Addresses_Main,
        Residence = Addresses_Main,
        HomeAddress = Addresses_Main,
        BankAddress = Addresses_Bank,
        Locale = Address_Locale_UK,
        PersonalEmail = Email_Personal,
        PrivateEmailAddress1 = Email_Personal,
        WorkEmailAddress1 = Email_Main,
        BillingMail = Email_Main,
        Telephone = Telephone_Main,
        MainSxpPhoneNumberType = Telephone_Main,
        PersonalHomeTelephone1 = Telephone_Main,
        Mobile = Telephone_Mobile,
        MobileSxpPhoneNumberType = Telephone_Mobile,
        PrivateMobile1 = Telephone_Mobile,
        WorkTelephone1 = Telephone_Work,
        SxpEmployeeNINO = RegistrationNumber_NINO,
        NationalInsurance = RegistrationNumber_NINO,
        NINumber = RegistrationNumber_NINO,
        PrimaryNIRegistrationNumberType = RegistrationNumber_NINO,
        RegisterNamesFactor = RegistrationNumber_NINO,
        Employee = SubType_Individual,
        MaritalStatusSingle = MaritalStatus_Single,
        MaritalStatusMarried = MaritalStatus_Married,
        MaritalStatusWidowed = MaritalStatus_Widowed,
        /// <summary>
        /// A member added after this line without an explicit value takes 17, one above this alias,
        /// and so equals MaritalStatus_CivilPartnership.
        /// </summary>
        MaritalStatusDivorced = MaritalStatus_Divorced
    }
}
