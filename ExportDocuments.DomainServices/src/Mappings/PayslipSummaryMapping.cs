/*
 * Projects an employee's pay values to four payslip totals and writes them back, renaming
 * TotalGross, RndNetPay, EmployeeNIC and TaxPaid to GrossPay, NetPay, NI and Tax.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class PayslipSummaryMapping :
        BaseProjectionMapping<EmployeePayValuesEntity, CurrentPayslipSummaryFigures>
    {
        public override Expression<Func<EmployeePayValuesEntity, CurrentPayslipSummaryFigures>>
            ToProjection(IState state)
        {
            // Each ?? 0 turns a missing figure into zero inside the expression, so the projection
            // never carries null for these totals.
            return domainEntity => new CurrentPayslipSummaryFigures(state)
            {
                UID = domainEntity.UID,
                GrossPay = domainEntity.TotalGross ?? 0
                    , NetPay = domainEntity.RndNetPay ?? 0
                    , NI = domainEntity.EmployeeNIC ?? 0
                    , Tax = domainEntity.TaxPaid ?? 0
            };
        }

        /// <summary>
        /// Writes the summary figures back onto the pay values.
        /// </summary>
        public override void FromProjection(CurrentPayslipSummaryFigures projectedEntity, ref EmployeePayValuesEntity domainEntity)
        {
            // The round trip is not exact for missing figures: a null TotalGross projects as 0 and
            // is written back as 0.
            domainEntity.TotalGross = projectedEntity.GrossPay;
            domainEntity.RndNetPay = projectedEntity.NetPay;
            domainEntity.EmployeeNIC = projectedEntity.NI;
            domainEntity.TaxPaid = projectedEntity.Tax;
        }
    }
}
