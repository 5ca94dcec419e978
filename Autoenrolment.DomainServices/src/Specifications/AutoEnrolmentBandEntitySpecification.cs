  using System;

  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Picks the contribution band whose validity window covers a date.
    /// </summary>
    public class AutoEnrolmentBandEntitySpecification : CompositeSpecification<AutoEnrolmentBandEntity>
    {
      /// <summary>
      /// Adds the specification that the AutoEnrolmentBandEntity must be for a process date that falls within the particular band of processing
      /// </summary>
      /// <param name="processDate">
      /// The process date of the employee.
      /// </param>
      /// <returns>
      /// The AutoEnrolmentBandEntitySpecification parameter as it is passed in.
      /// </returns>
      public AutoEnrolmentBandEntitySpecification WithProcessDateWithinBand(DateTime processDate)
      {
        // Inclusive at both ends: a processDate equal to ValidFrom or EndOfTaxYear falls in the
        // band. Overlapping bands would each match.
        this.AndExpression(m => ((AutoEnrolmentBandIdentifier)m.UID).ValidFrom <= processDate && ((AutoEnrolmentBandIdentifier)m.UID).EndOfTaxYear >= processDate, "WithProcessDateWithinBand", processDate);

        return this;
      }
    }
  }
