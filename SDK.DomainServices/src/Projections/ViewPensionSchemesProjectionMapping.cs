/*
 * Projects rows of the pension-schemes view, the widest of these mappings, into
 * ViewPensionSchemesProjection objects. ToProjection returns an expression tree whose object
 * initializer copies each listed property straight across, with no conversion or calculation, and
 * the IState given to it is passed to every projection's constructor. FromProjection exists only
 * to satisfy the base class and throws, so this mapping can be used to read schemes but never to
 * update an entity.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls; all per-call context arrives
    /// through the IState argument.
    /// </summary>
    public class ViewPensionSchemesProjectionMapping : BaseProjectionMapping<ViewPensionSchemesEntity, ViewPensionSchemesProjection>
    {
        /// <summary>
        /// Calling this runs nothing per row; it only builds the expression, and the copying
        /// happens wherever that expression is later compiled or translated.
        /// </summary>
        public override Expression<Func<ViewPensionSchemesEntity, ViewPensionSchemesProjection>> ToProjection(IState state)
        {
            // Only properties named in this initializer are filled; a column added to the view or
            // projection without a line here keeps whatever value the projection constructor
            // leaves. Employer and employee settings appear as parallel runs of flags, fixed
            // amounts, earnings bands and minimum and maximum limits, so an edit that pairs an
            // Employer target with an Employee source still reads plausibly; check both halves
            // when changing either. Provider contact and bank fields are copied as they are, with
            // no formatting.
            return domainEntity => new ViewPensionSchemesProjection(state)
            {
                UID = domainEntity.UID,
                PensionReference = domainEntity.PensionReference,
                PensionDescription = domainEntity.PensionDescription,
                EmployerPercFixFlag = domainEntity.EmployerPercFixFlag,
                EmployerPercFix = domainEntity.EmployerPercFix,
                EmployerRebateFlag = domainEntity.EmployerRebateFlag,
                EmployerLimitFlag = domainEntity.EmployerLimitFlag,
                EmployerTotalFlag = domainEntity.EmployerTotalFlag,
                EmployerSSPFlag = domainEntity.EmployerSSPFlag,
                EmployerSMPFlag = domainEntity.EmployerSMPFlag,
                EmployerSAPFlag = domainEntity.EmployerSAPFlag,
                EmployerSPPFlag = domainEntity.EmployerSPPFlag,
                EmployerShPPFlag = domainEntity.EmployerShPPFlag,
                EmployerReliefFlag = domainEntity.EmployerReliefFlag,
                EmployeePercFixFlag = domainEntity.EmployeePercFixFlag,
                EmployeePercFix = domainEntity.EmployeePercFix,
                EmployeeRebateFlag = domainEntity.EmployeeRebateFlag,
                EmployeeLimitFlag = domainEntity.EmployeeLimitFlag,
                EmployeeTotalFlag = domainEntity.EmployeeTotalFlag,
                EmployeeSSPFlag = domainEntity.EmployeeSSPFlag,
                EmployeeSMPFlag = domainEntity.EmployeeSMPFlag,
                EmployeeSAPFlag = domainEntity.EmployeeSAPFlag,
                EmployeeSPPFlag = domainEntity.EmployeeSPPFlag,
                EmployeeShPPFlag = domainEntity.EmployeeShPPFlag,
                EmployeeReliefFlag = domainEntity.EmployeeReliefFlag,
                SCONRef = domainEntity.SCONRef,
                EmployerLowerEarnings = domainEntity.EmployerLowerEarnings,
                EmployerUpperEarnings = domainEntity.EmployerUpperEarnings,
                EmployeeLowerEarnings = domainEntity.EmployeeLowerEarnings,
                EmployeeUpperEarnings = domainEntity.EmployeeUpperEarnings,
                EmployerBandOption = domainEntity.EmployerBandOption,
                EmployeeBandOption = domainEntity.EmployeeBandOption,
                ProviderName = domainEntity.ProviderName,
                ProviderAddress1 = domainEntity.ProviderAddress1,
                ProviderAddress2 = domainEntity.ProviderAddress2,
                ProviderAddress3 = domainEntity.ProviderAddress3,
                ProviderAddress4 = domainEntity.ProviderAddress4,
                ProviderAddress5 = domainEntity.ProviderAddress5,
                ProviderPostcode = domainEntity.ProviderPostcode,
                ProviderTelephone = domainEntity.ProviderTelephone,
                ProviderFax = domainEntity.ProviderFax,
                ProviderEmail = domainEntity.ProviderEmail,
                ProviderContact = domainEntity.ProviderContact,
                ProviderSortCode = domainEntity.ProviderSortCode,
                ProviderAccNumber = domainEntity.ProviderAccNumber,
                ProviderRollNumber = domainEntity.ProviderRollNumber,
                ProviderAccType = domainEntity.ProviderAccType,
                EmployeeMinimum = domainEntity.EmployeeMinimum,
                EmployeeMaximum = domainEntity.EmployeeMaximum,
                EmployerMinimum = domainEntity.EmployerMinimum,
                EmployerMaximum = domainEntity.EmployerMaximum,
                PaymentMethod = domainEntity.PaymentMethod,
                ProvidersRef = domainEntity.ProvidersRef,
                SchemeRef = domainEntity.SchemeRef,
                MinEmploymentPeriod = domainEntity.MinEmploymentPeriod,
                AdministratorName = domainEntity.AdministratorName,
                AdministratorEMail = domainEntity.AdministratorEMail,
                AdministratorTelephone = domainEntity.AdministratorTelephone,
                PensionType = domainEntity.PensionType,
                IsSalarySacrifice = domainEntity.IsSalarySacrifice,
                QualifyingScheme = domainEntity.QualifyingScheme,
                UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
                AEProvider = domainEntity.AEProvider,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewPensionSchemesProjection projectedEntity, ref ViewPensionSchemesEntity domainEntity)
        {
            // Any code path that calls this with a scheme projection ends in an exception instead
            // of an update, whatever the projection holds.
            throw new NotSupportedException();
        }
    }
}
