/*
 * Builds EmployeePay projections from stored pay values records as an expression tree, so a caller
 * can compile it or pass it to a query provider. Identity and parent are copied as they are.
 */
namespace GARRADEX.DomainServices
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class EmployeePayMapping : BaseProjectionMapping<EmployeePayValuesEntity, EmployeePay>
    {
        public override Expression<Func<EmployeePayValuesEntity, EmployeePay>> ToProjection(IState state)
        {
            // Each nullable amount and hours value becomes 0 when missing, so a null SSPPaid reads
            // as 0.0. Pensionable and ProcessDate are copied as nullable and keep null. The state
            // argument is captured by the lambda and handed to every projection it builds.
            return domainEntity => new EmployeePay(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,

                SAPPaid = domainEntity.SAPPaid ?? 0,
                SMPPaid = domainEntity.SMPPaid ?? 0,
                SPPAPaid = domainEntity.SPPAPaid ?? 0,
                SPPPaid = domainEntity.SPPPaid ?? 0,
                SSPPaid = domainEntity.SSPPaid ?? 0,

                PaymentPeriod = domainEntity.PaymentPeriod,
                Pensionable = domainEntity.Pensionable,
                PensionableHrsCur = domainEntity.PensionableHrsCur ?? 0,
                PensionableHrsHol = domainEntity.PensionableHrsHol ?? 0,

                EmployeePensCur = domainEntity.EmployeePensCur ?? 0,
                EmployeePensHol = domainEntity.EmployeePensHol ?? 0,
                EmployerPensCur = domainEntity.EmployerPensCur ?? 0,
                EmployerPensHol = domainEntity.EmployerPensHol ?? 0,
                APCAmountCur = domainEntity.APCAmountCur ?? 0,
                APCAmountHol = domainEntity.APCAmountHol ?? 0,
                EmployerAPCAmountCur = domainEntity.EmployerAPCAmountCur ?? 0,
                EmployerAPCAmountHol = domainEntity.EmployerAPCAmountHol ?? 0,
                ProcessDate = domainEntity.ProcessDate,
            };
        }

        public override void FromProjection(EmployeePay projectedEntity, ref EmployeePayValuesEntity domainEntity)
        {
        }
    }
}
