/*
 * An internal contract that turns last processed employee log records into export rows for a named
 * provider, optionally including historical records.
 */
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices.CustomEntities;
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices
{
    internal interface IExportDataGenerator
    {
        List<ExportRow> GetData(IEnumerable<EmployeeLogData> lastProcessedExportRecords, string providerName, bool includeHistorical);
    }
}
