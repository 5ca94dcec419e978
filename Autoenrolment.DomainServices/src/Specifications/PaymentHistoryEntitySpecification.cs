  using SDK.DomainServices;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters payment history; each call adds an AND condition.
    /// </summary>
    public class PaymentHistoryEntitySpecification : CompositeSpecification<PaymentHistoryEntity>
    {
      /// <summary>
      /// Adds the specification that the PaymentHistoryEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The PaymentHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public PaymentHistoryEntitySpecification WithEmployeeReference(EmployeeIdentifier employee)
      {
        return WithEmployeeReference(employee.Reference);
      }

      /// <summary>
      /// Adds the specification that the PaymentHistoryEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The PaymentHistoryEntitySpecification parameter as it is passed in.
      /// </returns>
      public PaymentHistoryEntitySpecification WithEmployeeReference(int employee)
      {
        // Compares the entity's own Reference, not a UID field as the other specifications do.
        this.AndExpression(arg => arg.Reference == employee, "WithEmployeeReference", employee);

        return this;
      }
    }
  }
