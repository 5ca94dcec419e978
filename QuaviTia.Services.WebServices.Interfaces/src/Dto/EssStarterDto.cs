/*
 * Describes one starter as returned by GetStarters: personal details, address, pay method and
 * frequency, previous-employment totals, tax and NI details, pay rate, hours, director status and
 * bank accounts. Most value fields are nullable, so an unanswered item stays null. The two
 * year-to-date totals are rounded to two places when set, while the nested rate and hours round to
 * four.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssStarterDto
    {
        /// <summary>
        /// Decimal places for TotalPayTD and TotalTaxTD; Math.Round uses its default to-even rule,
        /// so 0.125 is stored as 0.12 and 1234.567 as 1234.57.
        /// </summary>
        private const int RoundingValue = 2;
        private double? _totalPayTD;
        private double? _totalTaxTD;

        public Guid Id { get; set; }
        public DateTime? Created { get; set; }
        /// <summary>
        /// Not nullable, and TitleEnum starts at 1, so an unset Title holds 0, which names no
        /// member.
        /// </summary>
        public TitleEnum Title { get; set; }
        public string Firstname { get; set; }
        public string Surname { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Address5 { get; set; }
        public string Postcode { get; set; }
        public string TelephoneNumber { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public DateTime? EmploymentStartDate { get; set; }
        public DateTime? DateLeftPrevEmp { get; set; }
        public string Email { get; set; }
        public PayMethodEnum? PayMethod { get; set; }
        public PayFrequencyEnum? PayFrequency { get; set; }
        public DateTime? Updated { get; set; }
        public List<Enums.Services> AwaitingServices { get; set; }
        public EssStatusEnum? StarterStatus { get; set; }
        public string RejectReason { get; set; }
        public FormProvidedEnum? FormProvided { get; set; }
        public StartingDeclarationEnum? StartingDeclaration { get; set; }
        public string PrevTaxDistRef { get; set; }
        public double? TotalPayTD
        {
            get => _totalPayTD;
            set
            {
                // Because the value is rounded in the setter, the getter never returns more than
                // two decimal places; null passes through untouched.
                _totalPayTD = value.HasValue ? Math.Round(value.Value, RoundingValue) : ((double?)null);
            }
        }

        public double? TotalTaxTD
        {
            get => _totalTaxTD;
            set
            {
                _totalTaxTD = value.HasValue ? Math.Round(value.Value, RoundingValue) : ((double?)null);
            }
        }
        public string TaxCode { get; set; }
        public bool W1M1 { get; set; }
        public ContSlDedEnum? ContSlDed { get; set; }
        public ContPglDedEnum? ContPglDed { get; set; }
        public string NiNumber { get; set; }
        public NiCategory? NiCategory { get; set; }
        public MaritalStatusEnum? MaritalStatus { get; set; }
        public GenderEnum? Gender { get; set; }
        public EssRateOfPayDto RateOfPay { get; set; }
        public EssContractedHoursDto ContractedHours { get; set; }
        public DirectorStatus? Director { get; set; }
        public DateTime? DateDirectorshipBegan { get; set; }
        /// <summary>
        /// A list, so a starter can carry several bank accounts, or none when it is null or empty.
        /// </summary>
        public List<EssBankDto> Bank { get; set; }
        public DateTime? CatVDate { get; set; }
        
    }
}
