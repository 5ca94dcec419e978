/*
 * Lists how an employee is paid, BACS 0 up to 5, plus NotSpecified at -1 with an empty
 * description, outside that run.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(BACS)]
    public enum EmployeePaymentMethod
    {
        [Description("BACS")]
        BACS,

        [Description("Cash")]
        Cash,

        [Description("Cheque")]
        Cheque,

        [Description("Credit Transfer")]
        CreditTransfer,

        [Description("Direct BACS")]
        DirectBacs,

        /// <summary>
        /// The description differs from the member name, so matching by description needs the text
        /// Salary Payments.
        /// </summary>
        [Description("Salary Payments")]
        SagePayments,
        [Description("")]
        NotSpecified = -1
    }
}
