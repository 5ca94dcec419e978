/*
 * Converts pension scheme data between PDXSchemeDTO and DataServicesPensionSchemeDTO, with one
 * overload for each direction, copying the fields one at a time between properties whose names
 * sometimes differ. A null source yields a new, unfilled target instead of null.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using PensionProviders.AppServices.Interfaces.Providers;

namespace DataServices.UI.Helpers
{
    internal class DtoMapHelper
    { 
        internal static DataServicesPensionSchemeDTO MapDto(PDXSchemeDTO pdxDto)
        {
            // Created before the null check, so callers get an object even when the input is null.
            var dstoDSchemeDto = new DataServicesPensionSchemeDTO();
            if (pdxDto != null)
            {
                dstoDSchemeDto.EmployerPercentageOrAmountToDeduct = pdxDto.EmployerContribution;
                dstoDSchemeDto.EmployeePercentageOrAmountToDeduct = pdxDto.EmployeeContribution;
                dstoDSchemeDto.IsEmployeeDeductionPercentageOrAmount = pdxDto.IsEmployeeDeductionPercentageOrAmount;
                dstoDSchemeDto.IsEmployerDeductionPercentageOrAmount = pdxDto.IsEmployerDeductionPercentageOrAmount;
                dstoDSchemeDto.PensionDescription = pdxDto.PensionDescription;
                dstoDSchemeDto.ProvidersReference = pdxDto.ProvidersReference;
                dstoDSchemeDto.PensionType = pdxDto.PensionType;
                // A null PensionReference becomes 0, so a round trip turns a missing reference
                // into 0 and not back into null.
                dstoDSchemeDto.Reference = pdxDto.PensionReference ?? 0;
                dstoDSchemeDto.Provider = pdxDto.Provider ;
                // ProviderFriendlyName feeds ProviderName, and the reverse overload maps it back
                // the same way.
                dstoDSchemeDto.ProviderName =  pdxDto.ProviderFriendlyName;
                dstoDSchemeDto.EmployerRelief = pdxDto.EmployerRelief;
                dstoDSchemeDto.QualifyingScheme = pdxDto.QualifyingScheme;
                dstoDSchemeDto.UseQualifyingEarnings = pdxDto.UseQualifyingEarnings;
                dstoDSchemeDto.SalarySacrifice = pdxDto.SalarySacrifice;
                dstoDSchemeDto.UUID = pdxDto.PensionUID;
            }

            return dstoDSchemeDto;
        }

        /// <summary>
        /// Here the parameter named pdxDto holds the DataServicesPensionSchemeDTO; isPrimary is
        /// applied only when that source is non-null.
        /// </summary>
        internal static PDXSchemeDTO MapDto(DataServicesPensionSchemeDTO pdxDto, bool isPrimary)
        {
            var pensionDto = new PDXSchemeDTO();
            if (pdxDto != null)
            {
                // Null amounts become 0; for example, a null EmployerPercentageOrAmountToDeduct
                // gives an EmployerContribution of 0.
                pensionDto.EmployerContribution = pdxDto.EmployerPercentageOrAmountToDeduct ?? 0;
                pensionDto.EmployeeContribution = pdxDto.EmployeePercentageOrAmountToDeduct ?? 0;

                pensionDto.IsEmployeeDeductionPercentageOrAmount = pdxDto.IsEmployeeDeductionPercentageOrAmount;
                pensionDto.IsEmployerDeductionPercentageOrAmount = pdxDto.IsEmployerDeductionPercentageOrAmount;
                pensionDto.PensionDescription = pdxDto.PensionDescription;
                pensionDto.ProvidersReference = pdxDto.ProvidersReference;
                pensionDto.PensionType = pdxDto.PensionType;
                pensionDto.PensionReference = pdxDto.Reference;
                pensionDto.Provider = pdxDto.Provider;
                pensionDto.ProviderFriendlyName = pdxDto.ProviderName;
                pensionDto.EmployerRelief = pdxDto.EmployerRelief;
                pensionDto.QualifyingScheme = pdxDto.QualifyingScheme;
                pensionDto.UseQualifyingEarnings = pdxDto.UseQualifyingEarnings;
                pensionDto.SalarySacrifice = pdxDto.SalarySacrifice;
                pensionDto.PensionUID = pdxDto.UUID;
                // The opposite overload reads no Primary value, so it comes only from the
                // isPrimary argument.
                pensionDto.Primary = isPrimary;

            }

            return pensionDto;
        }
    }
}
