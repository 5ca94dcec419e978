  using System;
  using System.Collections.Generic;

  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters employee pension memberships; each call adds an AND condition and returns this for
    /// chaining.
    /// </summary>
    public class EmployeePensionEntitySpecification : CompositeSpecification<EmployeePensionEntity>
    {
      /// <summary>
      /// A pension counts as active when LeftScheme is null, so the null passed to WithLeftScheme
      /// filters for that, not for "any".
      /// </summary>
      public EmployeePensionEntitySpecification WithActivePension(EmployeeIdentifier employee)
      {
        return this.WithEmployeeReference(employee).WithLeftScheme(null);
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithEmployeeReference(EmployeeIdentifier employee)
      {
        return WithEmployeeReference(employee.Reference);
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithEmployeeReference(int employee)
      {
        // Pension UIDs hold the employee as EmployeeReference rather than Reference.
        this.AndExpression(arg => ((EmployeePensionIdentifier)arg.UID).EmployeeReference == employee, "WithEmployeeReference", employee);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must be for one of the specified employees.
      /// </summary>
      /// <param name="employeeReferences">
      /// The employee IDs to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithEmployeeReferences(List<int> employeeReferences)
      {
        // An empty list matches nothing.
        this.AndExpression(arg => employeeReferences.Contains(((EmployeePensionIdentifier)arg.UID).EmployeeReference), "WithEmployeeReferences", employeeReferences);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must be for a specific pension reference.
      /// </summary>
      /// <param name="pension">
      /// The PensionSchemeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithPensionScheme(PensionSchemeIdentifier pension)
      {
        // Uses the identifier's PensionReference, which the int overload compares with
        // UID.SchemeReference.
        return WithPensionScheme(pension.PensionReference);
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must be for a specific pension reference.
      /// </summary>
      /// <param name="pension">
      /// The PensionSchemeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithPensionScheme(int pension)
      {
        this.AndExpression(arg => ((EmployeePensionIdentifier)arg.UID).SchemeReference == pension, "WithPensionScheme", pension);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must have the perticular left scheme.
      /// </summary>
      /// <param name="leftScheme">
      /// The leftScheme to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithLeftScheme(DateTime? leftScheme)
      {
        // Null matches only memberships still open; a date needs an exact match including the time
        // part.
        this.AndExpression(arg => arg.LeftScheme == leftScheme, "WithLeftScheme", leftScheme);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must have the particular joined scheme.
      /// </summary>
      /// <param name="joinedScheme">
      /// The joinedScheme to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithJoinedScheme(DateTime? joinedScheme)
      {
        // Null matches only rows with no join date; a date needs an exact match.
        this.AndExpression(arg => ((EmployeePensionIdentifier)arg.UID).JoinedScheme == joinedScheme, "WithJoinedScheme", joinedScheme);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must have joined the scheme before or on the parameter supplied.
      /// </summary>
      /// <param name="joinedScheme">
      /// The joinedScheme to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithJoinedSchemeOnOrBefore(DateTime joinedScheme)
      {
        // Inclusive bound: a join date equal to joinedScheme matches.
        this.AndExpression(arg => ((EmployeePensionIdentifier)arg.UID).JoinedScheme <= joinedScheme, "WithJoinedSchemeOnOrBefore", joinedScheme);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must have joined the scheme on or after the parameter supplied.
      /// </summary>
      /// <param name="joinedScheme">
      /// The joinedScheme to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithJoinedSchemeOnOrAfter(DateTime joinedScheme)
      {
        // Inclusive bound; pair with WithJoinedSchemeOnOrBefore to get a closed range.
        this.AndExpression(arg => ((EmployeePensionIdentifier)arg.UID).JoinedScheme >= joinedScheme, "WithJoinedSchemeOnOrAfter", joinedScheme);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeePensionEntity must be for a specific primary pension flag.
      /// </summary>
      /// <param name="isPrimary">
      /// The boolean flag to match.
      /// </param>
      /// <returns>
      /// The EmployeePensionEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeePensionEntitySpecification WithPrimaryScheme(bool isPrimary)
      {
        this.AndExpression(arg => arg.PrimaryScheme == isPrimary, "WithPrimaryScheme", isPrimary);

        return this;
      }
    }
  }
