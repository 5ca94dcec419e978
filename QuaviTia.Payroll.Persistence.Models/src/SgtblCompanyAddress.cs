/*
 * Company details: a five-line address with postcode, phone, fax and email, and the tax office
 * name, district and reference. It also holds further Ir references, the Irbank account fields, a
 * separate five-line HMRC address with country, and payroll, bank and payee identifiers.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblCompanyAddress
{
    public string Name { get; set; }

    public string Addr1 { get; set; }

    public string Addr2 { get; set; }

    public string Addr3 { get; set; }

    public string Addr4 { get; set; }

    public string Addr5 { get; set; }

    public string Postcode { get; set; }

    public string Tel { get; set; }

    public string TaxOfficeName { get; set; }

    public string TaxDistrict { get; set; }

    public string TaxRef { get; set; }

    public string Fax { get; set; }

    public string Email { get; set; }

    public string Irreference2 { get; set; }

    public string Irreference3 { get; set; }

    public string IrbankAccOfficeName { get; set; }

    public string IrbankAccSortCode { get; set; }

    public string IrbankAccNumber { get; set; }

    public string IrbankAccName { get; set; }

    public string Hmrcaddress1 { get; set; }

    public string Hmrcaddress2 { get; set; }

    public string Hmrcaddress3 { get; set; }

    public string Hmrcaddress4 { get; set; }

    public string Hmrcaddress5 { get; set; }

    public string Hmrcpostcode { get; set; }

    public string Hmrccountry { get; set; }

    public string PayrollId { get; set; }

    public string NatWestBanklineRef { get; set; }

    /// <summary>
    /// bool?, so an unset value reads as null rather than false.
    /// </summary>
    public bool? MergedData { get; set; }

    public DateTime? EnrolmentReviewDate { get; set; }

    public int Id { get; set; }

    public string SagePaymentsPayeeId { get; set; }

    /// <summary>
    /// Not virtual, so EF Core lazy-loading proxies cannot load it; load it with Include or
    /// explicit loading.
    /// </summary>
    public SgtblCompanyDetails SgtblCompanyDetails { get; set; }
}
