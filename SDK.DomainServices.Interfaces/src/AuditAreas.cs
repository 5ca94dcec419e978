/*
 * Audit areas are numbered implicitly from All (0) to None (70), so adding or reordering a member
 * changes the integer of every member after it. None is the last member here, not -1 as in other
 * enums in this namespace. There are no Description or DefaultValue attributes, so
 * EnumHelpers.Description() and Default() throw for this type. AuditProperty.Area holds one of
 * these values.
 */
namespace SDK.DomainServices.Interfaces
{
    // the areas that should be audited
    public enum AuditAreas
    {
        /// <summary>
        /// All is 0, so it is also the value of default(AuditAreas) and of Area in a newly created
        /// AuditProperty.
        /// </summary>
        All
        , EmployeeDetails
        , CompanySettings
        , ProcessingDetails
        , PersonalDetails
        , EmploymentDetails
        , BankingDetails
        , EmployeeP45Details
        , EmployeeAbsenceDetails
        , EmployeeLeaverDetails
        , NewEmployeeRecord
        , DeleteEmployeeRecord
        , Address
        , Postcode
        , PreviousSurname
        , WorksNumber
        , Class1A
        , Sex
        , MaritalStatus
        , DateofBirth
        , TaxCode
        , NICategory
        , ManualNIFlag
        , NationalInsuranceNumber
        , P46Number
        , DirectorStatus
        , PaymentMethod
        , PaymentFrequency
        , EmploymentPeriodFromDate
        , EmploymentPeriodToDate
        , StudentLoanDetails
        , Status
        , EmployeePayElements
        , EmployeePensionInformation
        , EmployeeYTDInformation
        , CompanyDetails
        , CoinageDetails
        , BankInformation
        , AbsenceInformation
        , AnalysisInformation
        , TaxFunding
        , StatutoryFunding
        , IRPayments
        , LegislationDetails
        , CompanyPensionSchemes
        , CompanyHolidaySchemes
        , eSubmissionSettings
        , NominalLinkSettings
        , UpdateRecords
        , PostingNominalLink
        , eBankingTransactions
        , EnterPayments
        , TimesheetEntry
        , CollectorofTaxes
        , ChangestoP35Form
        , PayrollYearEnd
        , ResetPayments
        , SalaryDetails
        , MinimumWageAdjustment
        , TaxParameters
        , Mandatory
        , CompanyAutoEnrolment
        , GARRADEXPensionInfo
        , CompanyDefaults
        , AutoEnrolment
        , PensionAppraisal
        , Employee
        , Payroll
        , CompanyData
        , PayrollControls
        , None
    }
}
