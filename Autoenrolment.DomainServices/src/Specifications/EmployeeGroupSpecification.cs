  using Autoenrolment.DomainServices.Projections;

  using SDK.DomainServices;
  using SDK.DomainServices.Projections;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters employee groups by their identifier.
    /// </summary>
    public class EmployeeGroupSpecification : CompositeSpecification<EmployeeGroup>
    {
      /// <summary>
      /// Adds the specification that the EmployeeGroup must be for a specific employee group reference.
      /// </summary>
      /// <param name="employeeGroupUid">
      /// The EmployeeGroupIndentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeeGroupSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeGroupSpecification WithGroupReference(EmployeeGroupIdentifier employeeGroupUid)
      {
        // Whole-identifier == comparison against UID.
        this.AndExpression(m => m.UID == employeeGroupUid, "WithGroupReference", employeeGroupUid);

        return this;
      }
    }
  }
