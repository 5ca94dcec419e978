  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;
  using System.Linq;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters pay-value records; each call adds an AND condition.
    /// </summary>
    public class EmployeePayValuesEntitySpecification : CompositeSpecification<EmployeePayValuesEntity>
    {
      /// <summary>
      /// Adds the specification that the EmployeePayValuesEntity must be for a specific employee.
      /// </summary>
      /// <param name="employeeUid">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePayValuesEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePayValuesEntitySpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
      {
        // The int overload already adds the expression; this overload returns this itself instead
        // of that overload's result.
        this.WithEmployeeReference(employeeUid.Reference);
        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePayValuesEntity must be for a specific employee.
      /// </summary>
      /// <param name="reference">
      /// The employee reference to match.
      /// </param>
      /// <returns>
      /// The EmployeePayValuesEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePayValuesEntitySpecification WithEmployeeReference(int reference)
      {
        this.AndExpression(arg => ((EmployeePayValuesIdentifier)arg.UID).Reference == reference, "WithEmployeeReference", reference);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePayValuesEntity must be for one of the specified employees.
      /// </summary>
      /// <param name="employees">
      /// The employee identifiers to match.
      /// </param>
      /// <returns>
      /// The EmployeePayValuesEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePayValuesEntitySpecification WithEmployeeReferences(EmployeeIdentifier[] employees)
      {
        // Copies the references into an array before the expression is added, so a null element
        // fails here and an empty input matches nothing.
        var refs = employees.Select(e => e.Reference).ToArray();
        return this.WithEmployeeReferences(refs);
      }

      /// <summary>
      /// Adds the specification that the EmployeePayValuesEntity must be for one of the specified employees.
      /// </summary>
      /// <param name="employees">
      /// The employee IDs to match.
      /// </param>
      /// <returns>
      /// The EmployeePayValuesEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePayValuesEntitySpecification WithEmployeeReferences(int[] employees)
      {
        this.AndExpression(arg => employees.Contains(((EmployeePayValuesIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePayValues must be for a specific autoenrolment status.
      /// </summary>
      /// <param name="status">
      /// The AutoEnrolmentStatus to match.
      /// </param>
      /// <returns>
      /// The EmployeePayValuesEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePayValuesEntitySpecification WithAutoEnrolmentStatus(AutoEnrolmentStatus status)
      {
        // Exact match on one status; chaining two different statuses matches nothing.
        this.AndExpression(arg => arg.AutoEnrolmentStatus == status, "WithAutoEnrolmentStatus", status);

        return this;
      }
    }
  }
