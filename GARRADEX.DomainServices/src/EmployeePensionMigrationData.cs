/*
 * Carries one pension move: the new pension with its year-to-date record, and the old pensions to
 * close, each with its own year-to-date record and an update-or-delete operation.
 */
namespace GARRADEX.DomainServices
{
    using System.Collections.Generic;
    using SDK.DomainServices;

    public class EmployeePensionMigrationData
    {
        public EmployeePensionMigrationData()
        {
            // Starts empty, so callers can add to OldPensions without a null check.
            OldPensions = new List<EmployeePensionCloseData>();
        }

        public List<EmployeePensionCloseData> OldPensions { get; set; }

        public EmployeePension NewPension { get; set; }

        public EmployeePensionYTD NewPensionYTD { get; set; }
    }

    public class EmployeePensionCloseData
    {
        public enum Operation
        {
            Update,
            Delete
        }

        public EmployeePension OldEmployeePension { get; set; }

        public EmployeePensionYTD OldPensionYTD { get; set; }

        public Operation OldPensionOperation { get; set; }
    }
}
