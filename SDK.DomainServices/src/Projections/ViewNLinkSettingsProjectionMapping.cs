/*
 * Exposes NLink settings rows as read-only projections. ToProjection yields an expression that
 * copies every listed field one to one with the caller's IState attached, and FromProjection
 * throws on any write-back.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewNLinkSettingsProjectionMapping : BaseProjectionMapping<ViewNLinkSettingsEntity, ViewNLinkSettingsProjection>
    {
        /// <summary>
        /// Returns a description of the copy rather than running it, so nothing is read from an
        /// entity until the expression is compiled or translated.
        /// </summary>
        public override Expression<Func<ViewNLinkSettingsEntity, ViewNLinkSettingsProjection>> ToProjection(IState state)
        {
            // The B-prefixed flags are copied individually, with no check that they are consistent
            // with one another. Department and CostCentre, along with their DepartmentRef and
            // CostCentreReference columns, pass through as stored.
            return domainEntity =>
                new ViewNLinkSettingsProjection(state) {
                    UID = domainEntity.UID,
                    Category = domainEntity.Category,
                    BGlobal = domainEntity.BGlobal,
                    BBalanceSheet = domainEntity.BBalanceSheet,
                    BProfitLoss = domainEntity.BProfitLoss,
                    BDepartmental = domainEntity.BDepartmental,
                    NominalCode = domainEntity.NominalCode,
                    CostCentre = domainEntity.CostCentre,
                    Department = domainEntity.Department,
                    DepartmentRef = domainEntity.DepartmentRef,
                    BPayment = domainEntity.BPayment,
                    BDeduction = domainEntity.BDeduction,
                    BCostCentre = domainEntity.BCostCentre,
                    BPension = domainEntity.BPension,
                    CostCentreReference = domainEntity.CostCentreReference,
                    CategoryIndex = domainEntity.CategoryIndex,
                    BErsNI = domainEntity.BErsNI,
                    BLoan = domainEntity.BLoan,
                    BAttachment = domainEntity.BAttachment,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewNLinkSettingsProjection projectedEntity, ref ViewNLinkSettingsEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
