  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters payment records by employee; each call adds an AND condition and returns this.
    /// </summary>
    public class EmployeePaymentEntitySpecification : CompositeSpecification<EmployeePaymentEntity>
    {
      /// <summary>
      /// Adds the specification that the EmployeePaymentEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePaymentEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePaymentEntitySpecification WithEmployeeReference(EmployeeIdentifier employee)
      {
        // The identifier is reduced to its Reference, so a null identifier fails before any
        // expression is added.
        return WithEmployeeReference(employee.Reference);
      }

      /// <summary>
      /// Adds the specification that the EmployeePaymentEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePaymentEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePaymentEntitySpecification WithEmployeeReference(int employee)
      {
        // Matches on the UID's Reference.
        this.AndExpression(arg => ((EmployeePaymentIdentifier)arg.UID).Reference == employee, "WithEmployeeReference", employee);

        return this;
      }
    }
  }
