/*
 * A record of one assessment window, holding its start and end, a payment period, employee and
 * employer contribution totals and an employee count. Clone builds a new instance holding the same
 * six values.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.CustomEntities
{
  public class AssessmentHistory : IEntity, ICloneable
  {
    public DateTime Start { get; set; }

    public DateTime End { get; set; }

    public EmployeePaymentPeriod PaymentPeriod { get; set; }

    public double TotalEmployeeContribution { get; set; }

    public double TotalEmployerContribution { get; set; }

    public int EmployeeCount { get; set; }

    #region --- methods ---

    /// <summary>
    /// Clones an AssessmentHistory
    /// </summary>
    /// <returns>returns a clone</returns>
    public virtual object Clone()
    {
      // Clone assigns every property by hand. A property added to the class later must also be
      // added here, or clones will hold its default value.
      return new AssessmentHistory
      {
        Start = Start,
        End = End,
        PaymentPeriod = PaymentPeriod,
        TotalEmployeeContribution = TotalEmployeeContribution,
        TotalEmployerContribution = TotalEmployerContribution,
        EmployeeCount = EmployeeCount,
      };
    }

    #endregion
  }
}
