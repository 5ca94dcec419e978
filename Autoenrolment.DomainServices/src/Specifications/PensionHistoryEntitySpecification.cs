/*
 * Builds filters over PensionHistoryEntity rows. The employee reference and process date come from
 * the row, while scheme, joined date and history reference come from the UID cast to
 * PensionHistoryIdentifier. Each method adds one predicate and returns the same instance, and the
 * identifier overloads forward to the int or short versions.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class PensionHistoryEntitySpecification : CompositeSpecification<PensionHistoryEntity>
    {
        public PensionHistoryEntitySpecification WithActivePension(EmployeeIdentifier employee)
        {
            // Forwards to WithEmployeeReference, so only the employee reference is matched and no
            // further condition is added.
            return WithEmployeeReference(employee);
        }

        public PensionHistoryEntitySpecification WithEmployeeReference(EmployeeIdentifier employee)
        {
            return WithEmployeeReference(employee.Reference);
        }

        public PensionHistoryEntitySpecification WithEmployeeReference(int employee)
        {
            AndExpression(arg => arg.EmployeeReference == employee, nameof(WithEmployeeReference), employee);
            return this;
        }

        public PensionHistoryEntitySpecification WithEmployeeReferences(List<int> employeeReferences)
        {
            // An empty list matches nothing. The lambda holds the list itself rather than a copy.
            AndExpression(arg => employeeReferences.Contains(arg.EmployeeReference), nameof(WithEmployeeReferences), employeeReferences);
            return this;
        }

        public PensionHistoryEntitySpecification WithSchemeReference(PensionSchemeIdentifier employeePension)
        {
            // PensionReference is narrowed to short before it is compared.
            return WithSchemeReference((short)employeePension.PensionReference);
        }

        public PensionHistoryEntitySpecification WithSchemeReference(short employeePension)
        {
            AndExpression(arg => ((PensionHistoryIdentifier)arg.UID).SchemeRef == employeePension, nameof(WithSchemeReference), employeePension);
            return this;            
        }

        public PensionHistoryEntitySpecification WithJoinedScheme(DateTime? joinedScheme)
        {
            AndExpression(arg => ((PensionHistoryIdentifier)arg.UID).JoinedScheme == joinedScheme, nameof(WithJoinedScheme), joinedScheme);
            return this;
        }

        public PensionHistoryEntitySpecification WithProcessDate(DateTime? processDate)
        {
            // Equality is lifted, so a null argument can only match a null ProcessDate.
            AndExpression(arg => arg.ProcessDate == processDate, nameof(WithProcessDate), processDate);
            return this;
        }
        
        public PensionHistoryEntitySpecification AfterProcessDate(DateTime? processDate)
        {
            // Includes the given date itself, so a row processed on that date passes. With null,
            // the lifted comparison fails for every row.
            AndExpression(arg => arg.ProcessDate >= processDate, nameof(AfterProcessDate), processDate);
            return this;
        }

        public PensionHistoryEntitySpecification BeforeProcessDate(DateTime? processDate)
        {
            // This is inclusive as well, so pairing it with AfterProcessDate gives a closed range.
            AndExpression(arg => arg.ProcessDate <= processDate, nameof(BeforeProcessDate), processDate);
            return this;
        }

        public PensionHistoryEntitySpecification WithHistoryReference(string historyReference)
        {
            AndExpression(arg => ((PensionHistoryIdentifier)arg.UID).HistoryRef == historyReference, nameof(WithHistoryReference), historyReference);
            return this;
        }
    }
}
