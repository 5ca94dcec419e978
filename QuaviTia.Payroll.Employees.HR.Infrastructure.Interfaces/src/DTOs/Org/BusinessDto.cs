/*
 * Flat record of a business's details. Nested lists hold related partners and accountants as
 * RelatedBusinessDto, addresses, and settings as BusinessSettingDto. None of the lists is
 * initialised here, so each is null until assigned and callers must check before iterating.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class BusinessDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Telephone { get; set; }
        public string Mobile { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// AccountId and TemplateId are non-nullable Guids, so they cannot be null, unlike the
        /// nullable user counts below.
        /// </summary>
        public Guid AccountId { get; set; }
        public string ExternalSource { get; set; }
        public string ExternalId { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public DateTimeOffset UpdatedAt { get; set; }
        public string RegistrationNumber { get; set; }
        public string TaxNumber { get; set; }
        public string RegisteredCountry { get; set; }
        public string RegisteredLocation { get; set; }
        public Guid TemplateId { get; set; }
        public string BusinessTypeCode { get; set; }
        public string CountryCode { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// Nullable counts let a missing total be told apart from a real count of zero.
        /// </summary>
        public int? TotalUsers { get; set; }
        public int? TotalPendingUsers { get; set; }
        public List<string> BackOfficeSources { get; set; }
        public bool IsPartner { get; set; }
        public List<RelatedBusinessDto> RelatedPartners { get; set; }
        public bool IsAccountant { get; set; }
        public List<RelatedBusinessDto> RelatedAccountants { get; set; }
        public List<BusinessAddressDto> Addresses { get; set; }
        public List<BusinessSettingDto> BusinessSettings { get; set; }
    }
}
