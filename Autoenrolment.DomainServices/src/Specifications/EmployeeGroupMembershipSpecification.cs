  using Autoenrolment.DomainServices.Projections;

  using SDK.DomainServices;
  using SDK.DomainServices.Projections;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters group memberships for one employee.
    /// </summary>
    public class EmployeeGroupMembershipSpecification : CompositeSpecification<EmployeeGroupMembership>
    {
      /// <summary>
      /// Adds the specification that the EmployeeGroupMembership must be for a specific employee reference.
      /// </summary>
      /// <param name="employeeUid">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeeGroupMembershipSpecification parameter as it is passed in.
      /// </returns>
      public EmployeeGroupMembershipSpecification WithEmployeeReference(EmployeeIdentifier employeeUid)
      {
        // Compares whole identifiers with ==, not a Reference field as the other specifications
        // do.
        this.AndExpression(m => m.EmployeeID == employeeUid, "WithEmployeeReference", employeeUid);

        return this;
      }
    }
  }
