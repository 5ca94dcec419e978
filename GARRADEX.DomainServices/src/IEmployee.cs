/*
 * Exposes what the pension code reads from an employee: navigation, process date, pay period, and
 * the period's hours and SxP.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace GARRADEX.DomainServices
{
  public interface IEmployee
  {
    IEmployeeNavigation Navigation { get; }

    DateTime ProcessDate { get; }

    EmployeePaymentPeriod PaymentPeriod { get; set; }

    double PeriodHours { get; }

    double PeriodSxP { get; }
  }
}
