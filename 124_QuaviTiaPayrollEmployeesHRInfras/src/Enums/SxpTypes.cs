namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums
{
    /// <summary>
    /// Adding members at the end keeps the numeric values of existing members unchanged.
    /// </summary>
    public enum SxpTypes
    {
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
        MaritalStatus_CivilPartnership,
        MaritalStatus_Other
    }
}
