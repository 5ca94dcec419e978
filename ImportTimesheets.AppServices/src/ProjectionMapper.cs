/*
 * Builds DTOs from domain projections: an employee summary, and an employee timesheet whose
 * records are grouped by pay type, with each group matched to one of the employee's payroll
 * payments. Matching tries a saved per-employee lookup, then a pay-type matching table, then name
 * similarity from a normalised Levenshtein distance that must exceed 0.85. Similarity scores are
 * kept in a static dictionary shared by all callers and guarded by a lock. Notes are gathered
 * newest first with consecutive repeats dropped, and minutes are folded into fractional hours.
 */
namespace ImportTimesheets.AppServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using ImportTimesheets.AppServices.Helpers;
    using ImportTimesheets.AppServices.Interfaces.DTOs;
    using ImportTimesheets.DomainServices.Projections;
    using ImportTimesheets.Service;

    using SDK.DomainServices;

    internal class ProjectionMapper
    {
        /// <summary>
        /// Read on every similarity call; when false, the cache is neither read nor written.
        /// </summary>
        internal static bool UseLookupCache = true;

        /// <summary>
        /// Keys are the two lowercased strings joined by a comma; entries are never removed, so it
        /// grows with each distinct pair compared.
        /// </summary>
        private static Dictionary<string, double> NormalisedLevenshteinDistanceCachedLookup = new Dictionary<string, double>();

        /// <summary>
        /// A name match must score strictly above this value to be selected.
        /// </summary>
        private const double LevenshteinMinimumDistance = 0.85;

        public static TimesheetsEmployeeDTO Map(TimesheetsEmployee value, CostCentre costCentre, Department department, EmployeeOnlineAccessSettings settings)
        {

            // The email prefers the settings address, falls back to the personal email and
            // otherwise becomes an empty string, so it is never null; settings must not be null
            // because it is read directly.
            var result = new TimesheetsEmployeeDTO
            {
                Reference = value.TypedUID.Reference,
                PayrollId = value.PayrollId,
                Title = value.Title,
                Surname = value.Surname,
                Forename = value.Forename,
                PersonalEmail = value.PersonalEmail,
                UseOnlineReports = settings.UseOnlineReports,
                EmailAddress = !string.IsNullOrEmpty(settings.EmailAddress) ? settings.EmailAddress : (!string.IsNullOrEmpty(value.PersonalEmail) ? value.PersonalEmail : string.Empty),
                UseOnlineTimesheets = settings.EnableTimesheets,
                EmployeeUUID = value.EmployeeUUID,
                IsInService = value.IsInService
            };

            // Cost centre and department are optional; when absent the DTO's matching property is
            // not set.
            if (costCentre != null)
            {
                result.CostCentre = new CostCentreDTO
                {
                    Name = costCentre.Name,
                    ShortReference = costCentre.ShortReference
                };
            }

            if (department != null)
            {
                result.Department = new DepartmentDTO()
                {
                    Name = department.DepartmentName,
                    ShortReference = department.DepartmentReference,
                };
            }

            return result;
        }
        
        /// <summary>
        /// Quantifies the similarity of two strings.
        /// </summary>
        /// <param name="source">A string, to be compared to target.</param>
        /// <param name="target">A string, to be compared to source.</param>
        /// <returns>Returns a value between 0-1 that shows the similarity of the two strings 0 is maximum dissimilarity and 1 is equality. </returns>
        private static double NormalisedLevenshteinDistance(string source, string target)
        {
            // Null or empty on either side scores 0, even when both are empty.
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(target))
            {
                return 0.0;
            }

            // Lowercasing makes the comparison case-insensitive and means the cache key is the
            // same for any casing.
            source = source.ToLowerInvariant();
            target = target.ToLowerInvariant();

            string lookupHash = string.Empty;
            if (UseLookupCache)
            {
                lock (NormalisedLevenshteinDistanceCachedLookup)
                {
                    lookupHash = $"{source},{target}";

                    if (NormalisedLevenshteinDistanceCachedLookup.ContainsKey(lookupHash))
                    {
                        return NormalisedLevenshteinDistanceCachedLookup[lookupHash];
                    }
                }
            }
     
            // Example: "overtime" against "overtim" has distance 1 and longer length 8, giving 1 -
            // 1/8 = 0.875, which passes the 0.85 threshold.
            double result = 1.0 - (double)LevenshteinDistance(source, target) / Math.Max(source.Length, target.Length);
            if (UseLookupCache)
            {
                lock (NormalisedLevenshteinDistanceCachedLookup)
                {
                    // Another thread may have computed the same pair between the two locks; it
                    // stores the same value, so the indexer simply overwrites it.
                    NormalisedLevenshteinDistanceCachedLookup[lookupHash] = result;
                }
            }

            return result;
        }

        /// <summary>
        /// Uses two-row dynamic programming: v0 holds the previous row of edit distances and v1 the
        /// row being built.
        /// </summary>
        private static int LevenshteinDistance(string source, string target)
        {
            // Returns 0 for an empty string; the similarity method already returns before reaching
            // this case.
            if (source.Length == 0 || target.Length == 0)
            {
                return 0;
            }

            int[] v0 = new int[target.Length + 1];
            int[] v1 = new int[target.Length + 1];

            // First row: turning an empty prefix of source into the first i characters of target
            // takes i insertions.
            for (int i = 0; i <= target.Length; i++)
            {
                v0[i] = i;
            }

            for (int i = 0; i < source.Length; i++)
            {
                // First column: deleting the first i + 1 characters of source.
                v1[0] = i + 1;

                for (int j = 0; j < target.Length; j++)
                {
                    int cost = 1;
                    if (source[i] == target[j])
                    {
                        cost = 0;
                    }

                    // Takes the cheapest of an insertion (left + 1), a deletion (above + 1) or a
                    // match or substitution (diagonal + cost).
                    v1[j + 1] = Math.Min(v1[j] + 1, Math.Min(v0[j + 1] + 1, v0[j] + cost));
                }

                // The finished row becomes the previous row for the next source character.
                for (int j = 0; j <= target.Length; j++)
                {
                    v0[j] = v1[j];
                }
            }

            // Example: "cat" against "cut" ends with 1, the single substitution.
            return v0[target.Length];
        }

        public static EmployeeTimesheetDTO Map(ApprovedTimesheetSummary timesheet, TimesheetsEmployee employee, EmployeeOnlineAccessSettings access, List<EmployeePayment> allPaymentTypes, ICollection<EmployeeTimesheetLookup> lookups, Dictionary<string, int[]> payTypeMatching)
        {
            EmployeeTimesheetDTO daysTimesheets = new EmployeeTimesheetDTO();
            daysTimesheets.NoteDetails = new List<EmployeeTimesheetNoteDTO>();

            daysTimesheets.Forename = employee.Forename;
            daysTimesheets.Surname = employee.Surname;
            daysTimesheets.Reference = employee.TypedUID.Reference;
            daysTimesheets.UUID = timesheet.EmployeeId;

            // Only payments for this employee with a positive payment type are offered; the same
            // list instance is assigned to every child's PayElement.
            var paymentTypes = (allPaymentTypes != null)
                        ? allPaymentTypes.Where(p => p.Reference == employee.TypedUID.Reference && p.TypedUID.PaymentType > 0)
                            .Select(p => new EmployeeTimesheetPayElementDTO
                            {
                                Name = p.Description,
                                Reference = p.TypedUID.PaymentType
                            }).ToList()
                        : new List<EmployeeTimesheetPayElementDTO>();

            double totalHours = 0;
            double totalMinutes = 0;

            daysTimesheets.Children = new List<EmployeeTimesheetDTO>();

            // GroupBy keeps the order in which each pay type first appears, so child rows follow
            // the record order.
            IGrouping<string, TimesheetRecordDto>[] timesheets =
                timesheet.AllRecords.GroupBy(x => x.PayTypeId).ToArray();

            foreach (var groupedTimesheet in timesheets)
            {
                EmployeeTimesheetDTO t = new EmployeeTimesheetDTO();

                foreach (TimesheetRecordDto record in groupedTimesheet)
                {
                    // Hours add to both the grand total and this pay type's row.
                    if (record.Hours != null)
                    {
                        totalHours += record.Hours.Value;
                        t.TimesheetHours += record.Hours.Value;
                    }

                    // For non-negative minutes this adds minutes / 60: 90 minutes gives 1 + 0.5 =
                    // 1.5 hours. Minutes are totalled separately and folded into the grand total
                    // at the end.
                    if (record.Minutes != null)
                    {
                        t.TimesheetHours += Math.Floor(record.Minutes.Value / 60);
                        t.TimesheetHours += (record.Minutes.Value % 60) / 60;
                        totalMinutes += record.Minutes.Value;
                    }
                }

                t.PayElement = paymentTypes;
                t.PayTypeId = groupedTimesheet.Key;

                // Each group has at least one record, so First succeeds; the displayed pay type
                // name comes from that first record only.
                TimesheetRecordDto firstRecord = groupedTimesheet.First();

                t.PayType = firstRecord.PayTypeName;
                // A saved lookup for this employee and pay type takes priority, then the matching
                // table's candidates; name similarity is used only when neither gives a selectable
                // pay element.
                t.SelectedPayElement = FindExistingMatch(employee.TypedUID.Reference, lookups, paymentTypes, t.PayTypeId);

                if (t.SelectedPayElement == null)
                {
                    t.SelectedPayElement = FindOtherExistingMatch(payTypeMatching, paymentTypes, t.PayTypeId);
                }

                if (t.SelectedPayElement == null)
                {
                    t.SelectedPayElement = FindStringMatchedPayTypes(paymentTypes, t.PayType);
                }

                daysTimesheets.Children.Add(t);
            }

            // Holds the text of the last note added, so only a repeat of the note immediately
            // before it, in date order, is skipped; the same text on non-adjacent dates appears
            // again.
            string previousNode = string.Empty;
            StringBuilder sb = new StringBuilder();

            //Note data
            foreach (var note in
                timesheet.Data.Where(entry => entry.SummaryDate.HasValue && !string.IsNullOrEmpty(entry.Note)).OrderByDescending(entry => entry.SummaryDate.Value))
            {
                if (note.SummaryDate.HasValue)
                {
                    if (note.Note != previousNode)
                    {
                        daysTimesheets.NoteDetails.Add(
                            new EmployeeTimesheetNoteDTO { Note = note.Note, Date = note.SummaryDate });

                        // Besides the per-date note list, every kept note is also joined into one
                        // newline-separated string.
                        sb.AppendLine(note.Note);
                        previousNode = note.Note;
                    }
                }
            }

            daysTimesheets.Note = sb.ToString();

            daysTimesheets.LastImportProcessDate = access.TimesheetsImportDate;
            // Example: 7.5 hours and 150 minutes give 7.5 + 2 = 9.5 hours and 30 remaining
            // minutes, then 9.5 + 0.5 = 10 total.
            totalHours += Math.Floor((double)totalMinutes / 60);
            totalMinutes = (totalMinutes % 60);

            // TimesheetHours and TotalHours get the same value.
            daysTimesheets.TimesheetHours = daysTimesheets.TotalHours = totalHours + totalMinutes / 60;

            return daysTimesheets;
        }

        internal static EmployeeTimesheetPayElementDTO FindStringMatchedPayTypes(IList<EmployeeTimesheetPayElementDTO> selectablePayTypes, string payType)
        {
            // This query is deferred, so both Count and the ordering enumerate it and compute
            // similarities; the cache serves the second pass when enabled.
            var distances = selectablePayTypes.Select(p => new StringMatch<EmployeeTimesheetPayElementDTO, double>(p, NormalisedLevenshteinDistance(p.Name, payType)));

            if (distances != null && distances.Count() > 0)
            {
                // The highest similarity wins; OrderByDescending is stable, so ties go to the
                // earlier pay type in the list.
                var bestMatch = distances.OrderByDescending(x => x.Match).FirstOrDefault();

                // Below or equal to the threshold, no pay type is selected and null is returned.
                if (bestMatch.Match > LevenshteinMinimumDistance)
                {
                    return bestMatch.Payment;
                }
            }

            return null;
        }

        /// <summary>
        /// Candidate references are tried in array order, and the first one found among the
        /// employee's selectable pay types is returned; a missing table or key gives null.
        /// </summary>
        internal static EmployeeTimesheetPayElementDTO FindOtherExistingMatch(IDictionary<string, int[]> payTypeMatching, IList<EmployeeTimesheetPayElementDTO> selectablePayTypes, string payTypeId)
                {
            if (payTypeMatching != null)
            {
                if (payTypeMatching.ContainsKey(payTypeId))
                {
                    var candidatePayElements = payTypeMatching[payTypeId];

                    for (int i = 0; i < candidatePayElements.Length; i++)
                    {
                        var payElementReference = candidatePayElements[i];

                        var payElement = selectablePayTypes.FirstOrDefault(x => x.Reference == payElementReference);

                        if (payElement != null)
                        {
                            return payElement;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only the first lookup for this employee and pay type is used; if its payroll pay type is
        /// not selectable, null is returned without trying further lookups.
        /// </summary>
        internal static EmployeeTimesheetPayElementDTO FindExistingMatch(int employeeReference, ICollection<EmployeeTimesheetLookup> lookups, IList<EmployeeTimesheetPayElementDTO> selectablePayTypes, string payTypeId)
                {
            if (lookups != null)
            {
                var lookup =
                    lookups.Where(l => l.TimesheetPayTypeUID == payTypeId && l.EmployeeReference == employeeReference)
                        .FirstOrDefault();

                if (lookup != null)
                {
                    var payType =
                        selectablePayTypes.Where(p => p.Reference == lookup.PayrollPayTypeReference).FirstOrDefault();

                    if (payType != null)
                    {
                        return payType;
                    }
                }
            }

            return null;
        }
    }
}
