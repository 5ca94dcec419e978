/*
 * Stores an employee's bank details as two parallel sets of fields: a primary account, and a
 * second account whose names start with Second. It also links back to the employee details object.
 * All values are plain auto-properties with no validation, so null, empty or malformed text is
 * accepted as given.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    public class SgtblEmployeeBankAccount
    {
        public int Reference { get; set; }
        /// <summary>
        /// Sort codes and account numbers are strings, which keep leading zeros that a numeric type
        /// would drop, such as a value written 012345.
        /// </summary>
        public string SortCode { get; set; }
        public string BankAcctNumber { get; set; }
        public string BankAcctName { get; set; }
        public string BankAcctType { get; set; }
        public string BldSocNumber { get; set; }
        public string Bacsreference { get; set; }
        public string BankName { get; set; }
        public string BankAddress1 { get; set; }
        public string BankAddress2 { get; set; }
        public string BankAddress3 { get; set; }
        public string BankAddress4 { get; set; }
        public string BankAddress5 { get; set; }
        public string BankPostcode { get; set; }
        public string BankTelephone { get; set; }
        public string BankFax { get; set; }
        public string SecondSortCode { get; set; }
        public string SecondBankAcctNumber { get; set; }
        public string SecondBankAcctName { get; set; }
        public string SecondBankAcctType { get; set; }
        public string SecondBldSocNumber { get; set; }
        public string SecondBacsreference { get; set; }
        public string SecondBankName { get; set; }
        public string SecondBankAddress1 { get; set; }
        public string SecondBankAddress2 { get; set; }
        public string SecondBankAddress3 { get; set; }
        public string SecondBankAddress4 { get; set; }
        public string SecondBankAddress5 { get; set; }
        public string SecondBankPostcode { get; set; }
        public string SecondBankTelephone { get; set; }
        public string SecondBankFax { get; set; }
        public string SecondAcctPercFixFlag { get; set; }
        /// <summary>
        /// Apart from Reference, SecondAcctPercFix is the only numeric field; it is nullable, so
        /// null stays distinct from zero.
        /// </summary>
        public double? SecondAcctPercFix { get; set; }
        public string Iban { get; set; }
        public string Bic { get; set; }
        public string SecondAcctIban { get; set; }
        public string SecondAcctBic { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
