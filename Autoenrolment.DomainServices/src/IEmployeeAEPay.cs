/*
 * Holds an employee's auto-enrolment pay figures: nullable qualifying earnings and minimum
 * contributions, each in a plain and a Hol form, plus the two statuses and a process date. A
 * single method derives a total from a PayStatus.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace Autoenrolment.DomainServices
{
    public interface IEmployeeAEPay
    {
        Int16? HolPrd { get; set; }

        Double? QualifyingEarnings { get; set; }

        Double? QualifyingEarningsHol { get; set; }

        Double? QualifyingEarningsForAssessment { get; set; }

        Double? EmployeeMinimum { get; set; }

        Double? EmployerMinimum { get; set; }

        Double? TotalMinimum { get; set; }

        Double? EmployeeMinimumHol { get; set; }

        Double? EmployerMinimumHol { get; set; }

        Double? TotalMinimumHol { get; set; }

        JobHolderStatus JobHolderStatus { get; set; }

        AutoEnrolmentStatus AutoEnrolmentStatus { get; set; }

		DateTime? ProcessDate { get; set; }

		double TotalEarningsPayableInPayReferencePeriod(PayStatus payStatus);
    }
}
