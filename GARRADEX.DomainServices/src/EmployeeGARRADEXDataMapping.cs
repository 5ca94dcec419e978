/*
 * Converts between the stored pension-info entity and the EmployeeGARRADEXData projection, in both
 * directions. ToProjection hands back an expression that builds a new data object tied to the
 * given state, turning null numeric fields into zero. FromProjection copies edited values back
 * onto an existing entity. The two sides are not symmetric: Parent and Reference are only read,
 * and CurrentTierOriginalIndex is never written back.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices {

    public class EmployeeGARRADEXDataMapping : BaseProjectionMapping<EmployeeGARRADEXPensionInfoEntity, EmployeeGARRADEXData> {

        /// <summary>
        /// Returns an expression tree rather than a compiled delegate, so a LINQ query provider can
        /// translate the projection inside a query.
        /// </summary>
        public override System.Linq.Expressions.Expression<Func<EmployeeGARRADEXPensionInfoEntity, EmployeeGARRADEXData>> ToProjection(IState state) {
            // A null TierNumber becomes 0, which the tier checks in EmployeeAlertGenerator treat
            // as "not set". CurrentTierIndex and CurrentTierOriginalIndex are loaded from the same
            // stored tier, so they start out equal.
            return domainEntity => new EmployeeGARRADEXData(state) {
                UID                             = domainEntity.UID,
                Parent                          = domainEntity.Parent,
                Reference                       = (domainEntity.UID as EmployeeGARRADEXPensionInfoIdentifier).Reference,
                SDNumber                        = domainEntity.SDNumber,
                JobFamily                       = domainEntity.OfficerOrPractitioner,
                CapacityCode                    = domainEntity.CapacityCode,
                EmploymentType                  = domainEntity.GARRADEXEmploymentType,
                ContractedHours                 = domainEntity.ContractedHours ?? 0.0,
                EmployeeWTEHours                = domainEntity.WTE ?? 0.0,
                HourlyRate                      = domainEntity.HourlyRate ?? 0.0,
                OfficerSalary                   = domainEntity.OfficerSalary ?? 0.0,
                OfficerSalaryAdjustment         = domainEntity.OfficerSalaryAdjustment ?? 0.0,
                GARRADEXAnnualisedSalary             = domainEntity.AnnualisedSalary ?? 0.0,
                CurrentTierIndex                = domainEntity.TierNumber ?? 0,
                CurrentTierOriginalIndex        = domainEntity.TierNumber ?? 0,
                ContributionBasedOn             = domainEntity.ContributionBasedOn
            };
        }

        /// <summary>
        /// The entity is updated field by field in place, so any entity fields not listed here keep
        /// the values they already had.
        /// </summary>
        public override void FromProjection(EmployeeGARRADEXData projectedEntity, ref EmployeeGARRADEXPensionInfoEntity domainEntity) {
            domainEntity.UID                        = projectedEntity.UID;
            domainEntity.SDNumber                   = projectedEntity.SDNumber;
            domainEntity.OfficerOrPractitioner      = projectedEntity.JobFamily;
            domainEntity.CapacityCode               = projectedEntity.CapacityCode;
            domainEntity.GARRADEXEmploymentType          = projectedEntity.EmploymentType;
            domainEntity.ContractedHours            = projectedEntity.ContractedHours;
            domainEntity.WTE                        = projectedEntity.EmployeeWTEHours;
            domainEntity.HourlyRate                 = projectedEntity.HourlyRate;
            domainEntity.OfficerSalary              = projectedEntity.OfficerSalary;
            domainEntity.OfficerSalaryAdjustment    = projectedEntity.OfficerSalaryAdjustment;
            domainEntity.AnnualisedSalary           = projectedEntity.GARRADEXAnnualisedSalary;
            // The int tier index is narrowed with a cast to fit the entity's short TierNumber.
            domainEntity.TierNumber                 = (short) projectedEntity.CurrentTierIndex;
            domainEntity.ContributionBasedOn        = projectedEntity.ContributionBasedOn;
        }
    }
}
