/*
 * Builds the company DTO used for updates from a Company projection by copying fields one to one.
 * Paye comes from TaxDistRef and Line1 to Line5 fill AddressLine1 to AddressLine5. Country is
 * never read from the company but is always DefaultCompanyCountry.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.DomainServices.Projections;

namespace ExportDocuments.AppServices.Mappers
{
    internal static class CompanyMapper
    {
        internal const string DefaultCompanyCountry = "GB";
        
        internal static UpdateCompanyDto MapToCompanyDto(Company company)
        {
            return new UpdateCompanyDto
            {
                Name = company.Name,
                Paye = company.TaxDistRef,
                AddressLine1 = company.Line1,
                AddressLine2 = company.Line2,
                AddressLine3 = company.Line3,
                AddressLine4 = company.Line4,
                AddressLine5 = company.Line5,
                Postcode = company.Postcode,
                Telephone = company.Telephone,
                Email = company.Email,
                Country = DefaultCompanyCountry
            };
        }
    }
}
