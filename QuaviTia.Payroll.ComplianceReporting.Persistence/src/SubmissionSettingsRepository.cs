/*
 * Reads the compliance-submission settings and related system values from the database context.
 * Get projects the first submission-settings row through the AutoMapper profile. It then enriches
 * that row with employer, tax and reference values taken from the first company address and
 * company details rows. The two system-settings methods each read the first system-settings row on
 * their own and return null when the table is empty.
 */
using System;
using System.Linq;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using QuaviTia.Payroll.ComplianceReporting.Domain;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Persistence
{
    public class SubmissionSettingsRepository : ISubmissionSettingsRepository
    {
        /// <summary>
        /// Supplies the configuration provider that ProjectTo uses to turn the registered maps into
        /// query projections.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public SubmissionSettingsRepository(IMapper mapper, ModelContext context)
        {
            this._mapper = mapper;
            this._dbContext = context;
        }

        /// <summary>
        /// Gets the submission settings.
        /// </summary>
        /// <returns>Submission settings</returns>
        public SubmissionSettings Get()
        {
            // Each query takes only the first row of its table. ProjectTo applies the mapping
            // inside the query rather than loading the entity and mapping it afterwards.
            var submissionSettings = this._dbContext.SgtblSubmissionSettings.ProjectTo<SubmissionSettings>(this._mapper.ConfigurationProvider).FirstOrDefault();
            var companyAddressesSettings = this._dbContext.SgtblCompanyAddress.FirstOrDefault();
            var companyDetails = this._dbContext.SgtblCompanyDetails.ProjectTo<CompanyDetails>(this._mapper.ConfigurationProvider).FirstOrDefault();

            // Employer and tax fields are filled only when both rows exist. Otherwise the mapped
            // settings, or null, are returned unchanged, and the company details are never
            // consulted.
            if (companyAddressesSettings != null && submissionSettings != null)
            {
                submissionSettings.TaxDistrict = companyAddressesSettings.TaxDistrict;
                submissionSettings.TaxReference = companyAddressesSettings.TaxRef;
                submissionSettings.EmployerAddress = new Address { Line1 = companyAddressesSettings.Hmrcaddress1, Line2 = companyAddressesSettings.Hmrcaddress2, Line3 = companyAddressesSettings.Hmrcaddress3, Line4 = companyAddressesSettings.Hmrcaddress4, Line5 = companyAddressesSettings.Hmrcaddress5, Country = companyAddressesSettings.Hmrccountry, Postcode = companyAddressesSettings.Hmrcpostcode };
                submissionSettings.EmployerName = companyAddressesSettings.Name;
                // For example, TaxDistrict 123, Irreference2 AB and Irreference3 4567 give
                // 123PAB4567. Trim removes only outer whitespace, so any padding between the parts
                // stays.
                submissionSettings.AccountsOfficeReference = $"{companyAddressesSettings.TaxDistrict}P{companyAddressesSettings.Irreference2}{companyAddressesSettings.Irreference3}".Trim();

                if (companyDetails != null)
                {
                    // The type is reset to None first. A corporation tax reference takes
                    // precedence over a self-assessment UTR, and when both are empty the reference
                    // value is left as mapped.
                    submissionSettings.NonPAYETaxReferenceType = NonPAYETaxReferenceType.None;

                    if (!string.IsNullOrEmpty(companyDetails.CorporationTaxRef))
                    {
                        submissionSettings.NonPAYETaxReference = companyDetails.CorporationTaxRef;
                        submissionSettings.NonPAYETaxReferenceType = NonPAYETaxReferenceType.COTAXRef;
                    }
                    else if (!string.IsNullOrEmpty(companyDetails.Sautref))
                    {
                        submissionSettings.NonPAYETaxReference = companyDetails.Sautref;
                        submissionSettings.NonPAYETaxReferenceType = NonPAYETaxReferenceType.SelfAssessmentUTR;
                    }

                    if (!string.IsNullOrEmpty(companyDetails.Econ))
                    {
                        // Prefixes E and upper-cases the whole result, so 3123456a becomes
                        // E3123456A.
                        submissionSettings.ECON = $"E{companyDetails.Econ}".ToUpper();
                    }
                }
            }

            return submissionSettings;
        }

        /// <summary>
        /// Gets the current application version
        /// </summary>
        /// <returns>The application version</returns>
        public Version GetCurrentApplicationVersion()
        {
            var systemSettings = this._dbContext.SgtblSystemSettings.FirstOrDefault();

            if (systemSettings != null)
            {                
                // All three version columns must hold values. Calling Value on an empty nullable
                // throws InvalidOperationException, so a row with a missing part fails rather than
                // returning null.
                return new Version(systemSettings.VersionMajor.Value, systemSettings.VersionMinor.Value, systemSettings.VersionBuild.Value);
            }

            return null;
        }

        public int? GetProgramType()
        {
            var systemSettings = this._dbContext.SgtblSystemSettings.FirstOrDefault();

            if (systemSettings != null)
            {
                // Null is returned both when the table has no row and when the row's ProgramType
                // is empty, so callers cannot tell the two cases apart.
                return systemSettings.ProgramType;
            }

            return null;
        }
    }
}
