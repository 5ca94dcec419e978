using System;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// One employee change imported from a provider into the payroll, kept for the import history:
    /// the rows applied together share their DateTimeApplied.
    /// </summary>
    internal class EmployeeImportHistory : SQLiteTable
    {
        public int Reference { get; set; }

        [SQLite.Indexed("ProviderIndex", 1)]
        public string Provider { get; set; }

        public string ImportAction { get; set; }

        public string Fullname { get; set; }

        public string NINumber { get; set; }

        public DateTime DateTimeApplied { get; set; }
    }
}
