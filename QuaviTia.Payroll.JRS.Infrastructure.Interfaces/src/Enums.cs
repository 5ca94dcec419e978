namespace QuaviTia.Payroll.JRS.Infrastructure.Interfaces
{
    /// <summary>
    /// The phase of the scheme a claim was made under; the claim's figures are recalculated for the
    /// phases whose rules changed the HMRC-funded amount.
    /// </summary>
    public enum JrsPhasesEnum
    {
        NinthExtension,
        Extension2021
    }

    /// <summary>
    /// How often an employee is paid, as the payroll names the periods.
    /// </summary>
    public enum EmployeePaymentPeriod
    {
        FourWeekly,
        Fortnightly,
        Weekly,
        Monthly,
        Unknown,
        Annually
    }

    /// <summary>
    /// The employee's National Insurance category letter.
    /// </summary>
    public enum NICategory
    {
        NotSpecified = 0,
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5,
        F = 6,
        G = 7,
        H = 8,
        I = 9,
        J = 10,
        K = 11,
        L = 12,
        M = 13,
        S = 14,
        V = 15,
        X = 16,
        Z = 17
    }

    /// <summary>
    /// Whether a pay element is a payment or a deduction.
    /// </summary>
    public enum PayElementCategories
    {
    }

    /// <summary>
    /// The kind of pay element a claim takes into account.
    /// </summary>
    public enum PayElementTypes
    {
    }

    /// <summary>
    /// The kind of employment of a furloughed employee.
    /// </summary>
    public enum EmploymentTypes
    {
    }

    /// <summary>
    /// How an employee's furlough pay is worked out.
    /// </summary>
    public enum FurloughCategories
    {
    }

    /// <summary>
    /// What a validation message is about.
    /// </summary>
    public enum ValidationObjectType
    {
    }

    /// <summary>
    /// How serious a validation message is; only errors fail an operation.
    /// </summary>
    public enum ValidationResultType
    {
        Information,
        Warning,
        Error
    }
}
