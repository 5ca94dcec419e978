/*
 * Sorts stored employee payloads into POST, PATCH and DELETE lists for upload. Every employee in a
 * group shares one pay range. For each group, the payload query loads all of that range's payloads
 * for the group's employees, and each pending upload is then matched to a payload by employee Uuid
 * and period.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.WageVerification.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class EmployeePeriodUploadQuery : IBaseQuery
    {
        private readonly EmployeePayloadQuery _employeePayloadQuery;

        public EmployeePeriodUploadQuery(EmployeePayloadQuery employeePayloadQuery)
        {
            _employeePayloadQuery = employeePayloadQuery;
        }

        public virtual Dictionary<HttpMethod?, IList<EmployeePayload>> Execute(List<IGrouping<(DateTime? Start, DateTime? End), EmployeePeriodRange>> employeePeriodGroups)
        {
            var results = new Dictionary<HttpMethod?, IList<EmployeePayload>>
            {
                {HttpMethod.POST, new List<EmployeePayload>()},
                {HttpMethod.PATCH, new List<EmployeePayload>()},
                {HttpMethod.DELETE, new List<EmployeePayload>()}
            };

            foreach (var group in employeePeriodGroups)
            {
                var employeePeriodReferenceGroups = group.Select(e => (e.Reference, e.Uuid, e.Uploads)).ToList();
                var employeeReferences = employeePeriodReferenceGroups.Select(s => s.Reference).ToList();
                // Both dates of the group key must be set, because casting a null DateTime? throws
                // InvalidOperationException; ToDictionary also throws if two payloads share the
                // same Id and period.
                var employeePayloads = _employeePayloadQuery.WithEmployeeReferencesAndPayRange(employeeReferences, (DateTime)group.Key.Start, (DateTime)group.Key.End)
                    .ToDictionary(p => (p.Id, p.PeriodStart, p.PeriodEnd), p => p);

                foreach (var referenceGroup in employeePeriodReferenceGroups)
                {
                    var uuid = referenceGroup.Uuid;
                    foreach (var employeePeriod in referenceGroup.Item3)
                    {
                        if (employeePayloads.ContainsKey((uuid, employeePeriod.Start, employeePeriod.End)))
                        {
                            // Method must be POST, PATCH or DELETE, the only keys in results, or
                            // the indexer throws KeyNotFoundException.
                            results[employeePeriod.Method].Add(employeePayloads[(uuid, employeePeriod.Start, employeePeriod.End)]);
                        }
                        else if (employeePeriod.Method == HttpMethod.DELETE)
                        {
                            // With no stored payload, only a deletion is still sent, as a bare
                            // payload holding the Uuid and period; POST and PATCH uploads without
                            // a payload are dropped.
                            results[HttpMethod.DELETE].Add(new EmployeePayload
                            {
                                Id = uuid, PeriodStart = employeePeriod.Start, PeriodEnd = employeePeriod.End
                            });
                        }
                    }
                }
            }

            return results;
        }
    }
}
