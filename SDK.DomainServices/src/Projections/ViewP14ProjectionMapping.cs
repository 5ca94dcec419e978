/*
 * Builds the one-way mapping from ViewP14Entity to ViewP14Projection. ToProjection yields an
 * expression tree that, once compiled or translated by a LINQ provider, constructs a projection
 * with the captured IState and copies each listed member across by name. FromProjection always
 * throws. Many values come in numbered groups of four, such as NI categories, earnings,
 * contributions, contracted-out figures, SCON references and earnings-to-threshold columns, and
 * dates come as separate day, month and year parts. The mapping keeps those groups and parts
 * exactly as stored; nothing is combined, summed or validated here.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Adds no fields to BaseProjectionMapping. The overrides depend only on their arguments, so
    /// repeated calls with the same state produce equivalent expressions.
    /// </summary>
    public class ViewP14ProjectionMapping : BaseProjectionMapping<ViewP14Entity, ViewP14Projection>
    {
        /// <summary>
        /// state is captured by the lambda, not read during this call, so every projection built
        /// from the returned expression receives the same IState instance, including a null one.
        /// </summary>
        public override Expression<Func<ViewP14Entity, ViewP14Projection>> ToProjection(IState state)
        {
            // Example: an entity with DOBDay 7, DOBMonth 3 and DOBYear 1980 yields a projection
            // holding the same three separate values. No date is assembled, so nothing here checks
            // that the parts form a real date. Likewise EmpEarnsToLEL1, EmpEarnsToUAP1 and
            // EmpEarnsToUEL1 fill slot 1 only, and slot n on the entity always maps to slot n on
            // the projection. NINumber1 to NINumber5 are copied as five separate members. A member
            // omitted here keeps the projection's constructor or default value.
            return domainEntity => new ViewP14Projection(state)
            {
                UID = domainEntity.UID,
                WorksNumber = domainEntity.WorksNumber,
                NINumber1 = domainEntity.NINumber1,
                NINumber2 = domainEntity.NINumber2,
                NINumber3 = domainEntity.NINumber3,
                NINumber4 = domainEntity.NINumber4,
                NINumber5 = domainEntity.NINumber5,
                DOBDay = domainEntity.DOBDay,
                DOBMonth = domainEntity.DOBMonth,
                DOBYear = domainEntity.DOBYear,
                Gender = domainEntity.Gender,
                Surname = domainEntity.Surname,
                StartDateDay = domainEntity.StartDateDay,
                StartDateMonth = domainEntity.StartDateMonth,
                StartDateYear = domainEntity.StartDateYear,
                LeaveDateDay = domainEntity.LeaveDateDay,
                LeaveDateMonth = domainEntity.LeaveDateMonth,
                LeaveDateYear = domainEntity.LeaveDateYear,
                NICat1 = domainEntity.NICat1,
                NICat2 = domainEntity.NICat2,
                NICat3 = domainEntity.NICat3,
                NICat4 = domainEntity.NICat4,
                EmpEarnings1 = domainEntity.EmpEarnings1,
                EmpEarnings2 = domainEntity.EmpEarnings2,
                EmpEarnings3 = domainEntity.EmpEarnings3,
                EmpEarnings4 = domainEntity.EmpEarnings4,
                TotalContrib1 = domainEntity.TotalContrib1,
                TotalContrib2 = domainEntity.TotalContrib2,
                TotalContrib3 = domainEntity.TotalContrib3,
                TotalContrib4 = domainEntity.TotalContrib4,
                EmpContrib1 = domainEntity.EmpContrib1,
                EmpContrib2 = domainEntity.EmpContrib2,
                EmpContrib3 = domainEntity.EmpContrib3,
                EmpContrib4 = domainEntity.EmpContrib4,
                EmpEarnContractOut1 = domainEntity.EmpEarnContractOut1,
                EmpEarnContractOut2 = domainEntity.EmpEarnContractOut2,
                EmpEarnContractOut3 = domainEntity.EmpEarnContractOut3,
                EmpEarnContractOut4 = domainEntity.EmpEarnContractOut4,
                EmpContribContractOut1 = domainEntity.EmpContribContractOut1,
                EmpContribContractOut2 = domainEntity.EmpContribContractOut2,
                EmpContribContractOut3 = domainEntity.EmpContribContractOut3,
                EmpContribContractOut4 = domainEntity.EmpContribContractOut4,
                SCONRef1 = domainEntity.SCONRef1,
                SCONRef2 = domainEntity.SCONRef2,
                SCONRef3 = domainEntity.SCONRef3,
                SCONRef4 = domainEntity.SCONRef4,
                TaxRefund = domainEntity.TaxRefund,
                Week53 = domainEntity.Week53,
                YearStart = domainEntity.YearStart,
                YearEnd = domainEntity.YearEnd,
                TaxCode = domainEntity.TaxCode,
                P45Wk1BasisX = domainEntity.P45Wk1BasisX,
                P45LastTaxWeek = domainEntity.P45LastTaxWeek,
                P45LastTaxMonth = domainEntity.P45LastTaxMonth,
                P45StudentLoanContinue = domainEntity.P45StudentLoanContinue,
                EmpEarnsToLEL1 = domainEntity.EmpEarnsToLEL1,
                EmpEarnsToUAP1 = domainEntity.EmpEarnsToUAP1,
                EmpEarnsToUEL1 = domainEntity.EmpEarnsToUEL1,
                EmpEarnsToLEL2 = domainEntity.EmpEarnsToLEL2,
                EmpEarnsToUAP2 = domainEntity.EmpEarnsToUAP2,
                EmpEarnsToUEL2 = domainEntity.EmpEarnsToUEL2,
                EmpEarnsToLEL3 = domainEntity.EmpEarnsToLEL3,
                EmpEarnsToUAP3 = domainEntity.EmpEarnsToUAP3,
                EmpEarnsToUEL3 = domainEntity.EmpEarnsToUEL3,
                EmpEarnsToLEL4 = domainEntity.EmpEarnsToLEL4,
                EmpEarnsToUAP4 = domainEntity.EmpEarnsToUAP4,
                EmpEarnsToUEL4 = domainEntity.EmpEarnsToUEL4,
                Forename1 = domainEntity.Forename1,
                Forename2 = domainEntity.Forename2,
                Initials = domainEntity.Initials,
                SLRPaidTD = domainEntity.SLRPaidTD,
                PGLRPaidTD = domainEntity.PGLRPaidTD,
                SMPPaidTD = domainEntity.SMPPaidTD,
                SAPPaidTD = domainEntity.SAPPaidTD,
                SPPPaidTD = domainEntity.SPPPaidTD,
                ShPPPaidTD = domainEntity.ShPPPaidTD,
                EmpEarnsToET1 = domainEntity.EmpEarnsToET1,
                EmpEarnsToET2 = domainEntity.EmpEarnsToET2,
                EmpEarnsToET3 = domainEntity.EmpEarnsToET3,
                EmpEarnsToET4 = domainEntity.EmpEarnsToET4,
                LeavePrevEmploymentDateDay = domainEntity.LeavePrevEmploymentDateDay,
                LeavePrevEmploymentDateMonth = domainEntity.LeavePrevEmploymentDateMonth,
                LeavePrevEmploymentDateYear = domainEntity.LeavePrevEmploymentDateYear,
                P45PrevEmploymentWk1BasisX = domainEntity.P45PrevEmploymentWk1BasisX,
                SSPPaid = domainEntity.SSPPaid,
                TaxGrossTD = domainEntity.TaxGrossTD,
                TotalTaxTD = domainEntity.TotalTaxTD,
                P45Gross = domainEntity.P45Gross,
                P45Tax = domainEntity.P45Tax
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP14Projection projectedEntity, ref ViewP14Entity domainEntity)
        {
            // Neither argument is read, so even null inputs reach this throw, and the ref entity
            // keeps the reference the caller supplied.
            throw new NotSupportedException();
        }
    }
}

#endregion
