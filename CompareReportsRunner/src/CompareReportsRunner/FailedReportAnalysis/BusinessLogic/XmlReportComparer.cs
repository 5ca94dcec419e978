using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using CompareReportsRunner.FailedReportAnalysis.ComparisonErrorObject;
using CompareReportsRunner.FailedReportAnalysis.ComparsionErrorObject;
using CompareReportsRunner.FailedReportAnalysis.Data;

namespace CompareReportsRunner.FailedReportAnalysis.BusinessLogic
{
    /// <summary>
    /// Compares one benchmark XML report with its latest run and records every difference on the
    /// ComparisonErrorsReport handed to InitiateCompareProcess. Keeps per-call state in fields, so
    /// one instance must not run two comparisons at once.
    /// </summary>
    public class XmlReportComparer
    {
        private ComparisonErrorsReport errorsReport;
        private XElement _left;
        private XElement _right;
        
        public XmlReportComparer()
        {

        }
        
        /// <summary>
        /// Loads the benchmark first and the latest report only if that worked, so a missing
        /// benchmark yields one error and no comparison. Only missing files or folders are caught;
        /// malformed XML or other IO errors reach the caller.
        /// </summary>
        public void InitiateCompareProcess(ref ComparisonErrorsReport errorsRpt)
        {
            // Reused as "both loads succeeded" once the second load has run.
            bool firstLoadwasSuccessful = false;
            errorsReport = errorsRpt;
            
            try
            {
                _left = XElement.Load(errorsReport.BenchMarkReportLocation);
                firstLoadwasSuccessful = true;
            }

            catch (DirectoryNotFoundException)
            {
                errorsReport.AddError(new BenchMarkNotFound(errorsReport.BenchMarkReportAlias, errorsReport.BenchMarkReportLocation));
            }
            catch (FileNotFoundException)
            {
                errorsReport.AddError(new BenchMarkNotFound(errorsReport.BenchMarkReportAlias, errorsReport.BenchMarkReportLocation));
            }

            if (firstLoadwasSuccessful)
            {
                try
                {
                    _right = XElement.Load(errorsReport.LatestReportLocation);
                }
                catch (DirectoryNotFoundException)
                {
                    // A missing latest report is recorded with the same BenchMarkNotFound error
                    // type, carrying the latest alias and location.
                    errorsReport.AddError(new BenchMarkNotFound(errorsReport.LatestReportAlias, errorsReport.LatestReportLocation));
                    firstLoadwasSuccessful = false;
                }
                catch (FileNotFoundException)
                {
                    errorsReport.AddError(new BenchMarkNotFound(errorsReport.LatestReportAlias, errorsReport.LatestReportLocation));
                    firstLoadwasSuccessful = false;
                }
            }

            if (firstLoadwasSuccessful)
            {
                int leftNumSections;
                int rightNumSections;

                // create a List of ReportSections by getting the number of sections in each report.
                List<ReportSection> leftReportSections = new List<ReportSection>();
                List<ReportSection> rightReportSections = new List<ReportSection>();

                // create a report section
                ReportSection currentReportSection;

                // get the list of distinct sections in each report.
                var leftSectionNames = _left.Descendants("SECTION").Attributes("NAME").Select(el => el.Value).Distinct().ToList();
                var rightSectionNames = _right.Descendants("SECTION").Attributes("NAME").Select(el => el.Value).Distinct().ToList();
                // The name list starts with whichever report has more distinct names, and equal
                // counts pick the right list. Names found only in the other list are appended, so
                // every section is visited.
                var allSectionNames = (leftSectionNames.Count > rightSectionNames.Count) ? leftSectionNames.Union(rightSectionNames).ToList() : rightSectionNames.Union(leftSectionNames).ToList();

                // get the left report as a section list
                var leftReport = _left.Descendants("SECTION");
                leftNumSections = leftReport.Count();
                // This counts every SECTION element, duplicates included, unlike the distinct name
                // lists above.
                errorsReport.BenchMarkReportSectionCount = leftNumSections;

                foreach (var section in leftReport)
                {
                    // Throws NullReferenceException if a SECTION or COLUMN has no NAME attribute;
                    // the helper records that as an execution error.
                    currentReportSection = new ReportSection(section.Attribute("NAME").Value, errorsReport.BenchMarkReportAlias);
                    // Descendants also collects COLUMN elements nested inside child sections, so a
                    // nested column is counted by both its own section and every enclosing one.
                    var sectioncolumns = section.Descendants("COLUMN");
                    foreach (var sectioncolumn in sectioncolumns)
                    {
                        currentReportSection.AddColumn(sectioncolumn.Attribute("NAME").Value, sectioncolumn.Value);
                    }

                    leftReportSections.Add(currentReportSection);
                }

                // null the left report, we don't need it anymore
                _left = null;

                // get the right report as a section list
                var rightReport = _right.Descendants("SECTION");
                rightNumSections = rightReport.Count();
                errorsReport.LatestReportSectionCount = rightNumSections;

                foreach (var section in rightReport)
                {
                    currentReportSection = new ReportSection(section.Attribute("NAME").Value, errorsReport.LatestReportAlias);
                    var sectioncolumns = section.Descendants("COLUMN");
                    foreach (var sectioncolumn in sectioncolumns)
                    {
                        currentReportSection.AddColumn(sectioncolumn.Attribute("NAME").Value, sectioncolumn.Value);
                    }

                    rightReportSections.Add(currentReportSection);
                }

                // null the right report, we don't need it anymore
                _right = null;

                // Runs on the document order of the section lists before any pairing.
                CheckDocumentSortOrder(leftReportSections, rightReportSections);

                // The side with more SECTION elements becomes the larger report; on a tie the
                // latest report is used as the larger side.
                if (leftNumSections > rightNumSections)
                {
                    MatchandCompareReportSections(leftReportSections, rightReportSections, allSectionNames);
                }
                else
                {
                    MatchandCompareReportSections(rightReportSections, leftReportSections, allSectionNames);
                }
            }
        }

        /// <summary>
        /// Reports only the first position where names differ, with the benchmark name and alias,
        /// then stops. Lists of different lengths are not checked here; the missing sections are
        /// reported as unpaired instead.
        /// </summary>
        private void CheckDocumentSortOrder(List<ReportSection> benchMarkSections, List<ReportSection> latestReportSections) 
        {
            int benchmarkSectionsCount = benchMarkSections.Count;
            if (benchmarkSectionsCount == latestReportSections.Count)
            {
                for (var i = 0; i < benchmarkSectionsCount; i++)
                {
                    if (!String.Equals(benchMarkSections[i].SectionName, latestReportSections[i].SectionName))
                    {
                        errorsReport.AddError(new DocumentSortError(benchMarkSections[i].SectionName, benchMarkSections[i].ReportAlias));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Method to match up the report sections, if there are more on on left side, the left side is used as the base since
        /// all sections are defined at design time, the one with the most sections is the one to use.
        /// </summary>
        /// <param name="largestReport">Report with the most sections</param>
        /// <param name="smallestReport">Report with the least sections</param>
        /// <param name="sectionNames">All sections in the system</param>
        private bool MatchandCompareReportSections(List<ReportSection> largestReport, List<ReportSection> smallestReport, List<string> sectionNames)
        {
            // match sections between the two reports on NAME. note, we have no duplicate sections, per design.
            // SECTION NAMES ARE UNIQUE !
            var allSectionsMatched = false;
            List<KeyValuePair<ReportSection, ReportSection>> matchedReportSections = new List<KeyValuePair<ReportSection, ReportSection>>();
            KeyValuePair<ReportSection, ReportSection> matchedReportSection;
            // Each section name is handled on its own: exact pairs first, then a single leftover
            // pair, then looser matching for larger groups, and whatever stays unpaired is
            // reported.
            foreach (var sectionName in sectionNames)
            {
                var sectionGroupLrgReport = largestReport.Where(sGroup => sGroup.SectionName == sectionName).ToList();
                var sectionGroupSmlReport = smallestReport.Where(sGroup1 => sGroup1.SectionName == sectionName).ToList();

                // compare like groups & remove the groups that already match
                foreach (var portion1 in sectionGroupLrgReport)
                {
                    allSectionsMatched = false;
                    foreach (var portion2 in sectionGroupSmlReport)
                    {
                        // The exact test is unsorted and makes no errors, so pairing here never
                        // adds to the report.
                        if (CompareNodesBeforeOrAfterSorting(portion1, portion2, false, false))
                        {
                            // make sure we don't have this one in the paired list
                            if (matchedReportSections.Exists(p => p.Value == portion2) == false)
                            {
                                matchedReportSection = new KeyValuePair<ReportSection, ReportSection>(portion1, portion2);
                                matchedReportSections.Add(matchedReportSection);
                                break;
                            }
                        }
                    }
                }

                // remove these from the list of comparable elements, they are 100% accurate. At least column 1..5
                foreach (var matchedSection in matchedReportSections)
                {
                    sectionGroupLrgReport.Remove(matchedSection.Key);
                    sectionGroupSmlReport.Remove(matchedSection.Value);
                }
                // The pair list is cleared for each name and is reused by AnalyseUnmatchedNodes.
                matchedReportSections.Clear();

                // we are done comparing this section type
                if ((sectionGroupLrgReport.Count == 0) && (sectionGroupSmlReport.Count == 0))
                {
                    allSectionsMatched = true;
                }

                // Compare One-To-One element sections on columns that don't exactly match - could be different values in the same colum, which is bad !
                // if they pass, then match them up.
                if (!allSectionsMatched)
                {
                    // With exactly one leftover on each side, they are compared with sorted
                    // columns and errors on. Both leftovers stay in their lists either way, and
                    // allSectionsMatched skips the unpaired reporting below.
                    if ((sectionGroupLrgReport.Count == 1) && (sectionGroupSmlReport.Count == 1))
                    {
                        // compare values before and after sorting and check for byte equivalence
                        if (!CompareNodesBeforeOrAfterSorting(sectionGroupLrgReport[0], sectionGroupSmlReport[0], false, false)) {
                            if (CompareNodesBeforeOrAfterSorting(sectionGroupLrgReport[0], sectionGroupSmlReport[0], true, true))
                            {
                                // remove values that are not an accurate comparison
                                sectionGroupLrgReport.Clear();
                                sectionGroupSmlReport.Clear();
                            }
                            else if (ColumnNamesDiffer(sectionGroupLrgReport[0], sectionGroupSmlReport[0]))
                            {
                                errorsReport.AddError(new UnpairedReportSectionError(sectionGroupLrgReport[0].SectionName, sectionGroupLrgReport[0].ReportAlias));
                                errorsReport.AddError(new UnpairedReportSectionError(sectionGroupSmlReport[0].SectionName, sectionGroupSmlReport[0].ReportAlias));
                            }
                        }
                        allSectionsMatched = true;
                    }
                }

                if (!allSectionsMatched)
                {
                    // group by report section on smallest domain, we will check all columns for accuracy in the next
                    // few steps
                    if (sectionGroupLrgReport.Count > sectionGroupSmlReport.Count)
                    {
                        AnalyseUnmatchedNodes(ref sectionGroupLrgReport, ref sectionGroupSmlReport, ref matchedReportSections);
                    }
                    else if (sectionGroupLrgReport.Count < sectionGroupSmlReport.Count)
                    {
                        AnalyseUnmatchedNodes(ref sectionGroupSmlReport, ref sectionGroupLrgReport, ref matchedReportSections);
                    }
                    // catch any missing sections & throw an error
                    if (sectionGroupLrgReport.Count > 0 && sectionGroupSmlReport.Count == 0)
                    {
                        foreach (var s in sectionGroupLrgReport)
                        {
                            // A leftover "Page Header" means the page count differs, so it gets
                            // PageCountError rather than an unpaired-section error.
                            if (s.SectionName == "Page Header")
                            {
                                errorsReport.AddError(new PageCountError(sectionName, s.ReportAlias));
                            }
                            else
                            {
                                errorsReport.AddError(new UnpairedReportSectionError(s.SectionName, s.ReportAlias));
                            }
                        }
                    }
                    if (sectionGroupLrgReport.Count == 0 && sectionGroupSmlReport.Count > 0)
                    {
                        foreach (var s in sectionGroupSmlReport)
                        {
                            if (s.SectionName == "Page Header")
                            {
                                errorsReport.AddError(new PageCountError(sectionName, s.ReportAlias));
                            }
                            else
                            {
                                errorsReport.AddError(new UnpairedReportSectionError(s.SectionName, s.ReportAlias));
                            }
                        }
                    }

                    // sections left on both sides are compared in order, and any surplus on one side is reported as unpaired
                    if ((sectionGroupLrgReport.Count == sectionGroupSmlReport.Count) || (sectionGroupLrgReport.Count > 0 && sectionGroupSmlReport.Count > 0))
                    {
                        var pairCount = Math.Min(sectionGroupLrgReport.Count, sectionGroupSmlReport.Count);
                        foreach (var s in sectionGroupLrgReport.Skip(pairCount).Concat(sectionGroupSmlReport.Skip(pairCount)))
                        {
                            if (s.SectionName == "Page Header")
                            {
                                errorsReport.AddError(new PageCountError(sectionName, s.ReportAlias));
                            }
                            else
                            {
                                errorsReport.AddError(new UnpairedReportSectionError(s.SectionName, s.ReportAlias));
                            }
                        }
                        for (var i = 0; i < pairCount; i++)
                        {
                            if (CompareNodesBeforeOrAfterSorting(sectionGroupLrgReport[i], sectionGroupSmlReport[i], false, false) == false)
                            {
                                CompareNodesBeforeOrAfterSorting(sectionGroupLrgReport[i], sectionGroupSmlReport[i], true, true);
                            }
                        }
                        allSectionsMatched = true;
                    }
               }
            }

            
            // Only the result for the last section name reaches the caller.
            return allSectionsMatched;
        }

        /// <summary>
        /// True when the two sections have different column counts or different column names in
        /// sorted order.
        /// </summary>
        private bool ColumnNamesDiffer(ReportSection leftReport, ReportSection rightReport)
        {
            string name1, name2, value1, value2;
            if (leftReport.GetNumberColumns() != rightReport.GetNumberColumns())
            {
                return true;
            }
            for (int i = 0; i < leftReport.GetNumberColumns(); i++)
            {
                leftReport.GetColumnNameAndValue(out name1, out value1, i, true);
                rightReport.GetColumnNameAndValue(out name2, out value2, i, true);
                if (name1.CompareTo(name2) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pairs leftover sections in two passes: an exact or sorted match first, then at least 70%
        /// equal columns. Each pair is removed from both lists, so a pair is never reported as
        /// unpaired.
        /// </summary>
        private void AnalyseUnmatchedNodes(ref List<ReportSection> sectionGroupLrgReport, ref List<ReportSection> sectionGroupSmlReport, ref List<KeyValuePair<ReportSection, ReportSection>> matchedReportSections)
        {
            foreach (var lgSection in sectionGroupLrgReport)
            {
                foreach (var compSection in sectionGroupSmlReport)
                {

                    // compare values before sorting
                    if (CompareNodesBeforeOrAfterSorting(lgSection, compSection, false, false) == false)
                    {
                        // compare values after sorting and check for byte equivalence
                        if (CompareNodesBeforeOrAfterSorting(lgSection, compSection, true, false) == true)
                        {
                            // firm non optional sort validation
                            CompareNodesBeforeOrAfterSorting(lgSection, compSection, true, true);
                            // The sorted check with errors has already run, even if compSection is
                            // already paired and the pair is not stored.
                            if (matchedReportSections.Exists(p => p.Value == compSection) == false)
                            {
                                matchedReportSections.Add(new KeyValuePair<ReportSection, ReportSection>(lgSection, compSection));
                                break;
                            }
                        }
                    }
                    else
                    {
                        // catch multiple sections being paired
                        if (matchedReportSections.Exists(p => p.Value == compSection) == false)
                        {
                            matchedReportSections.Add(new KeyValuePair<ReportSection, ReportSection>(lgSection, compSection));
                            break;
                        }

                    }
                }

            }

            // unmatched sections, try one more matching algorithm
            foreach (var matched in matchedReportSections)
            {
                sectionGroupLrgReport.Remove(matched.Key);
                sectionGroupSmlReport.Remove(matched.Value);
            }
            matchedReportSections.Clear();


            // Compare multiple element sections
            foreach (var lgSection in sectionGroupLrgReport)
            {
                foreach (var lSection in sectionGroupSmlReport)
                {
                    var Result = CompareNodesForPercentageMatch(lgSection, lSection);
                    // Strictly greater than 70, so exactly 70% is not a match. Errors are created
                    // before the already-paired check, so repeats can add errors.
                    if (Result > 70)
                    {
                        CompareNodesBeforeOrAfterSorting(lgSection, lSection, true, true);
                        if (matchedReportSections.Exists(p => p.Value == lSection) == false)
                        {
                            matchedReportSections.Add(new KeyValuePair<ReportSection, ReportSection>(lgSection, lSection));
                            break;
                        }
                    }
                }
            }

            // remove again sorta
            foreach (var matched in matchedReportSections)
            {
                sectionGroupLrgReport.Remove(matched.Key);
                sectionGroupSmlReport.Remove(matched.Value);
            }
            matchedReportSections.Clear();
        }

        /// <summary>
        /// Percent of equal columns by position, skipping those whose name has DATE, TIME or
        /// REPORT.DESCRIPTION. Example: 5 columns, 1 skipped, 3 equal gives 3 / (5 - 1) * 100 = 75.
        /// A single column always gives 100. If every column is skipped, the result is NaN, which
        /// never passes the &gt; 70 test.
        /// </summary>
        private double CompareNodesForPercentageMatch(ReportSection leftReport, ReportSection rightReport)
        {
            //Find matching count
            double sum = 0;
            double match = 0;
            double percentage = 0;
            double numberofcolumns = leftReport.GetNumberColumns();
            string columnName1 = string.Empty;
            string columnName2 = string.Empty;
            string columnValue1 = string.Empty;
            string columnValue2 = string.Empty;

            for (int i = 0; i < leftReport.GetNumberColumns(); i++)
            {
                // Columns are read with sorted = true, so the two sides are compared in that
                // order. The right report must have at least as many columns as the left.
                leftReport.GetColumnNameAndValue(out columnName1, out columnValue1, i, true);
                rightReport.GetColumnNameAndValue(out columnName2, out columnValue2, i, true);

                if ((columnName1.Contains("DATE") == false) && (columnName1.Contains("TIME") == false) && (columnName1.Contains("REPORT.DESCRIPTION") == false))
                {
                    if ( (columnName1.CompareTo(columnName2) == 0) && (columnValue1.CompareTo(columnValue2) == 0) )
                    {
                        match = match + 1;
                    }
                }
                else
                {
                    sum = sum + 1;
                }
            }
            if (numberofcolumns == 1)
            {
                percentage = 100;
            }
            else
            {
                percentage = ((match / (numberofcolumns - sum)) * 100);
            }
            return percentage;
        }

        /// <summary>
        /// This method compares sorted and non sorted values, if they are the same, we know there is a sorting and error.
        /// The createErrors parameter requests firm validation and sends the results to the helper class for reporting purposes.
        /// </summary>
        /// <param name="leftReport">This report can be sorted or unsorted</param>
        /// <param name="rightReport">This report can be sorted or unsorted</param>
        /// <param name="nodesAreSorted">If the incoming nodes are sorted and need to be compated to the unsorted node</param>
        /// <param name="createErrors">Request firm validation</param>
        private bool CompareNodesBeforeOrAfterSorting(ReportSection leftReport, ReportSection rightReport, bool nodesAreSorted, bool createErrors)
        {
            double percent = 0;
            var nodesAreEqual = false;
            string errorMsg = string.Empty;
            string cName1 = string.Empty;
            string cName2 = string.Empty;
            string cValue1 = string.Empty;
            string cValue2 = string.Empty;
            string sortValue1 = string.Empty;
            string sortValue2 = string.Empty;

            // A left side with no columns but a right side that has columns skips the loop and
            // stays unequal.
            if ((leftReport.GetNumberColumns() == 0) && (rightReport.GetNumberColumns() == 0) && (leftReport.SectionName == rightReport.SectionName))
            {
                nodesAreEqual = true;
            }
            else
            {
                for (int i = 0; i < leftReport.GetNumberColumns(); i++)
                {
                    leftReport.GetColumnNameAndValue(out cName1, out cValue1, i, nodesAreSorted);
                    rightReport.GetColumnNameAndValue(out cName2, out cValue2, i, nodesAreSorted);
                    if (i == 0)
                    {
                        // The first column's name and value are kept to show where a sort error
                        // happened.
                        sortValue1 = cName1;
                        sortValue2 = cValue1;
                    }
                    if (cName1.CompareTo(cName2) == 0)
                    {
                        nodesAreEqual = true;
                        if ((cName1.Contains("DATE") == false) && (cName1.Contains("TIME") == false))
                        {
                            if (cValue1.CompareTo(cValue2) != 0)
                            {
                                // the report section description can be changed
                                if (cName1 == "REPORT.DESCRIPTION")
                                {
                                    // A changed REPORT.DESCRIPTION is reported at once, even when
                                    // createErrors is false, so the exact tests in pairing can add
                                    // this error more than once.
                                    errorsReport.AddError(new ReportNameChangeError(leftReport.SectionName, leftReport.ReportAlias, cValue1, cValue2));
                                    nodesAreEqual = false;
                                    break;
                                }

                                // if we are in a sorted sequence, sortdata
                                if (nodesAreSorted)
                                {
                                    errorMsg = "NodeComparisonError";
                                }
                                nodesAreEqual = false;
                                break;
                            }
                            else
                            {
                                nodesAreEqual = true;
                                if (nodesAreSorted)
                                {
                                    // Equal values in sorted order mean the data matches and only
                                    // the order differs, so this becomes a sort error.
                                    errorMsg = "NodeSortError";
                                    nodesAreEqual = true;
                                }
                            }
                        }

                    }
                    else
                    {
                        nodesAreEqual = false;
                        break;
                    }
                }
            }

            // create these errors on the robust comparison
            if (createErrors)
            {
                percent = CompareNodesForPercentageMatch(leftReport, rightReport);
                // errorMsg holds only the last state set in the loop, so a later equal sorted
                // column replaces an earlier mismatch.
                switch (errorMsg)
                {
                    case "NodeComparisonError":
                        errorsReport.AddError(new NodeComparisonError(leftReport.SectionName, leftReport.ReportAlias, cName1, cValue1, cValue2, percent));
                        nodesAreEqual = false;
                        break;
                    case "NodeSortError":
                        string concData = string.Format(" {0}: {1}", sortValue1, sortValue2);
                        errorsReport.AddError(new NodeSortError(leftReport.ReportAlias, leftReport.SectionName, concData));
                        nodesAreEqual = true;
                        break;
                    default:
                        break;
                }
            }
            return nodesAreEqual;
        }



    }
}
