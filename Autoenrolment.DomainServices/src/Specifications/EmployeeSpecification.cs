  using System.Linq;
  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters employees via the IEmployee interface; each call adds an AND condition.
    /// </summary>
    public class EmployeeSpecification : CompositeSpecification<IEmployee>
    {
      /// <summary>
      /// Adds the specification that the EmployeeEntity must be for one of the specified employees.
      /// </summary>
      /// <param name="employees">
      /// The employee IDs to match.
      /// </param>
      /// <returns>
      /// The EmployeeSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeSpecification WithEmployeeReferences(int[] employees)
      {
        // This filter reads TypedUID.Reference, while WithEmployeeReference reads UID.Reference.
        this.AndExpression(arg => employees.Contains(arg.TypedUID.Reference), "WithEmployeeReferences", employees);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeeEntity must be for a specific employee.
      /// </summary>
      /// <param name="employeeUid">
      /// The employeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeeSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeSpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
      {
        return WithEmployeeReference(employeeUid.Reference);
      }

      /// <summary>
      /// Adds the specification that the EmployeeEntity must be for a employee ref.
      /// </summary>
      /// <param name="employeeReference">
      /// The reference to match.
      /// </param>
      /// <returns>
      /// The EmployeeSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeSpecification WithEmployeeReference(int employeeReference)
      {
        // An int compared with UID.Reference, so no null check is needed here.
        this.AndExpression(arg => arg.TypedUID.Reference == employeeReference, "WithEmployeeReference", employeeReference);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeeEntity must have email setup.
      /// </summary>
      /// <returns>
      /// The EmployeeSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeSpecification WithEmailSetup()
      {
        // The null argument only means this filter has no parameter value to record.
        this.AndExpression(arg => arg.EmailSetup == true, "WithEmailSetup", null);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeeEntity must be for a specific payment period.
      /// </summary>
      /// <param name="frequency">
      /// The EmployeePaymentPeriod to match.
      /// </param>
      /// <returns>
      /// The EmployeeSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeSpecification WithEmployeePaymentPeriod(EmployeePaymentPeriod frequency)
      {
        this.AndExpression(arg => arg.PaymentPeriod == frequency, "WithEmployeePaymentPeriod", frequency);

        return this;
      }
    }
  }
