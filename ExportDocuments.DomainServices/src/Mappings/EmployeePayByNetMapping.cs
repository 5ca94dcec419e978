/*
 * Projects an employee's pay-by-net flag, read from the nested SalaryDetails, together with its
 * start date and UID, and writes the flag and date back.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System.Linq.Expressions;
using System;

namespace ExportDocuments.DomainServices.Mappings
{
    public class EmployeePayByNetMapping :
        BaseProjectionMapping<EmployeeEntity, EmployeePayByNet>
    {
        public override Expression<Func<EmployeeEntity, EmployeePayByNet>>
            ToProjection(IState state)
        {
            return domainEntity => new EmployeePayByNet(state)
            {
                UID = domainEntity.UID,
                PayByNet = domainEntity.SalaryDetails.PayByNet,
                WorkStartDate = domainEntity.WorkStartDate
            };
        }

        /// <summary>
        /// Writes the pay-by-net flag and start date back onto the employee.
        /// </summary>
        public override void FromProjection(EmployeePayByNet projectedEntity, ref EmployeeEntity domainEntity)
        {
            // SalaryDetails is replaced by what Initialise returns before it is dereferenced, so
            // the next write lands on that returned object.
            domainEntity.SalaryDetails = Initialise(domainEntity.SalaryDetails);
            // A null flag keeps the stored value, so a projection with PayByNet null leaves
            // SalaryDetails.PayByNet as it was. WorkStartDate below has no such fallback and is
            // copied as is.
            domainEntity.SalaryDetails.PayByNet = projectedEntity.PayByNet ?? domainEntity.SalaryDetails.PayByNet;
            domainEntity.WorkStartDate = projectedEntity.WorkStartDate;
        }
    }
}
