  using System;
  using System.Linq;

  using SDK.DomainServices;
  using SDK.DomainServices.Interfaces;

  namespace Autoenrolment.DomainServices.Specifications
  {
    /// <summary>
    /// Filters for notice records, one AndExpression per call, so chained calls narrow the match
    /// and each call returns this for chaining.
    /// </summary>
    public class EmployeeAEInfoGivenEntitySpecification : CompositeSpecification<EmployeeAEInformationGivenEntity>
    {
      /// <summary>
      /// Adds the specification that the EmployeeAEInformationGivenEntity must be for a specific Notice.
      /// </summary>
      /// <param name="noticeUid">
      /// The EmployeeAEInformationGivenIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeeAEInfoGivenEntitySpecification WithNoticeReference(EmployeeAEInformationGivenIdentifier noticeUid)
      {
        // The notice id is compared against the UID's ID, while the employee filters below compare
        // the UID's Reference.
        this.AndExpression(arg => noticeUid.ID == ((EmployeeAEInformationGivenIdentifier)arg.UID).ID, "WithNoticeReference", noticeUid);

        return this;
      }

        /// <summary>
        /// Adds the specification that the EmployeeAEInformationGivenEntity must be fror a range of Notice entitys
        /// </summary>
        /// <param name="notices">The notice IDs to match.</param>
        /// <returns>The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.</returns>
        public EmployeeAEInfoGivenEntitySpecification WithNoticeReference(int[] notices)
        {
            // An empty array matches nothing, and a repeated id has no extra effect.
            this.AndExpression(arg => notices.Contains(((EmployeeAEInformationGivenIdentifier)arg.UID).ID), "WithNoticeReference", notices);

            return this;
        }

    /// <summary>
    /// Adds the specification that the EmployeeAEInformationGivenEntity must be for a specific employee.
    /// </summary>
    /// <param name="employee">
    /// The EmployeeIdentifier to match.
    /// </param>
    /// <returns>
    /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
    /// </returns>
    public EmployeeAEInfoGivenEntitySpecification WithEmployeeReference(EmployeeIdentifier employee)
      {
        // Reads employee.Reference before the int overload runs, so a null identifier fails here
        // and no expression is added.
        return WithEmployeeReference(employee.Reference);
      }

      /// <summary>
      /// Adds the specification that the EmployeeAEInformationGivenEntity must be for a specific employee.
      /// </summary>
      /// <param name="employee">
      /// The EmployeeIdentifier to match.
      /// </param>
      /// <returns>
      /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeeAEInfoGivenEntitySpecification WithEmployeeReference(int employee)
      {
        // The label and value passed with the expression name the filter and its argument.
        this.AndExpression(arg => ((EmployeeAEInformationGivenIdentifier)arg.UID).Reference == employee, "WithEmployeeReference", employee);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeeAEInformationGivenEntity must be for one of the specified employees.
      /// </summary>
      /// <param name="employees">
      /// The employee IDs to match.
      /// </param>
      /// <returns>
      /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeeAEInfoGivenEntitySpecification WithEmployeeReferences(int[] employees)
      {
        // An empty array matches no rows; combined with other filters by AND.
        this.AndExpression(arg => employees.Contains(((EmployeeAEInformationGivenIdentifier)arg.UID).Reference), "WithEmployeeReferences", employees);

        return this;
      }

      /// <summary>
      /// Adds the specification that EmployeeAEInformationGivenEntity must be for a specific type of information.
      /// </summary>
      /// <param name="informationType">
      /// The AEInformationGiven to match.
      /// </param>
      /// <returns>
      /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeeAEInfoGivenEntitySpecification WithInformationType(AEInformationGiven informationType)
      {
        this.AndExpression(arg => arg.InformationType == informationType, "WithInformationType", informationType);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeeAEInformationGivenEntity must be for a specific due date.
      /// </summary>
      /// <param name="dueDate">
      /// The DateTime to match.
      /// </param>
      /// <returns>
      /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeeAEInfoGivenEntitySpecification WithDateDue(DateTime dueDate)
      {
        // Exact DateTime equality, so a time part on either side stops a match with a date-only
        // value.
        this.AndExpression(arg => arg.DateDue == dueDate, "WithDateDue", dueDate);

        return this;
      }

      /// <summary>
      /// Adds the specification that the EmployeeAEInformationGivenEntity must be for a specific date given.
      /// </summary>
      /// <param name="dateGiven">
      /// The DateTime to match.
      /// </param>
      /// <returns>
      /// The EmployeeAEInfoGivenEntitySpecification parameter as it is passed in.
      /// </returns>
      public EmployeeAEInfoGivenEntitySpecification WithDateGiven(DateTime? dateGiven)
      {
        // Passing null matches only records whose DateGiven is null, which is not the same as
        // leaving this filter out.
        this.AndExpression(arg => arg.DateGiven == dateGiven, "WithDateGiven", dateGiven);

        return this;
      }
    }
  }
