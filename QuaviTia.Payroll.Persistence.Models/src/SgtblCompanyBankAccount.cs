/*
 * The company's bank account: sort code, account number and name, building society number,
 * Bacsreference, bank name with a five-line address, telephone, fax, email, IBAN and BIC.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblCompanyBankAccount
{
    public string SortCode { get; set; }

    public string BankAcctNumber { get; set; }

    public string BankAcctName { get; set; }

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

    /// <summary>
    /// A string here, unlike the short? AccountType on PaymentsBankAccount, so values cannot be
    /// copied between them without conversion.
    /// </summary>
    public string AccountType { get; set; }

    public string Email { get; set; }

    public string EbankComponent { get; set; }

    public string Iban { get; set; }

    public string Bic { get; set; }

    public int Id { get; set; }

    /// <summary>
    /// bool?, so null is a third state distinct from false.
    /// </summary>
    public bool? UseBankAcctForEps { get; set; }
}
