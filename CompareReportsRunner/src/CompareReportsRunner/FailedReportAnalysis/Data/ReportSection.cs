/*
 * Holds the column name/value pairs of one report section in two lists. The first keeps the order
 * in which pairs were added, duplicates included. The second makes duplicate names unique by
 * appending the value and is sorted by name when read. Callers add pairs with AddColumn, then read
 * them by index through GetColumnNameAndValue from either list, or look them up by name in the
 * first list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CompareReportsRunner.FailedReportAnalysis.Data
{
    /// <summary>
    /// An individual 'section' of a report for the parsing logic to utilise
    /// </summary>
    class ReportSection
    {
        //primary list of columns
        private List<KeyValuePair<string, string>> nodes;
        //used in some instances where the sorted version is required.
        private List<KeyValuePair<string, string>> sortedList;
        private string _sectionName = string.Empty;
        private string _reportAlias = string.Empty;

        public string SectionName
        {
            get { return _sectionName; }
            set { _sectionName = value; }
        }

        public string ReportAlias
        {
            get { return _reportAlias; }
            set { _reportAlias = value; }
        }

        /// <summary>
        /// Creates a new instance of teh ReportSection class
        /// </summary>
        /// <param name="sectionName">Report section name.</param>
        /// <param name="rptAlias">The alias of the report where the sectionresides.</param>
        public ReportSection(string sectionName, string rptAlias)
        {
            SectionName = sectionName;
            ReportAlias = rptAlias;
            nodes = new List<KeyValuePair<string, string>>();
            sortedList = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Adding ("Qty","5") and then ("Qty","7") leaves both unchanged in nodes. sortedList ends
        /// with ("Qty5","5") and ("Qty7","7"), because the first entry is renamed before the second
        /// is stored under its suffixed name.
        /// </summary>
        public void AddColumn(string colName, string colValue)
        {
            nodes.Add(new KeyValuePair<string, string>(colName, colValue));

            if (sortedList.Exists(p => p.Key.CompareTo(colName) == 0))
            {
                FixDuplicateKeys(colName);
                colName += colValue;
            }

            sortedList.Add(new KeyValuePair<string, string>(colName, colValue));
        }

        //get rid of dup keys.
        private void FixDuplicateKeys(string colName)
        {
            // First throws when no key matches, so this must only run after the Exists check in
            // AddColumn.
            var item = sortedList.First(p => p.Key.CompareTo(colName) == 0);
            var newKeyName = item.Key + item.Value;
            // The renamed entry goes to the end of the list; its position does not matter, because
            // the list is sorted before every indexed read.
            sortedList.Add(new KeyValuePair<string, string>(newKeyName, item.Value));
            sortedList.Remove(item);
        }

        private void SortColumns()
        {
            nodes.Sort(CompareByKey);
        }

        private static int CompareByKey(KeyValuePair<string, string> a, KeyValuePair<string, string> b)
        {
            // Uses culture-sensitive, case-sensitive string comparison; a null key throws.
            return a.Key.CompareTo(b.Key);
        }

        public int GetNumberColumns()
        {
            return nodes.Count;
        }

        /// <summary>
        /// An index at or past the end returns false with an empty name and value. A negative index
        /// is not checked and throws from the list indexer.
        /// </summary>
        public bool GetColumnNameAndValue(out string name, out string value, int index, bool useSortedList)
        {
            bool returnval = false;
            name = string.Empty;
            value = string.Empty;

            if (useSortedList)
            {
                // Sorted again on every call, so pairs added since the last read land in the right
                // place.
                sortedList.Sort(CompareByKey);

                if (index < sortedList.Count)
                {
                    name = sortedList[index].Key;
                    value = sortedList[index].Value;
                    returnval = true;
                }
            }
            else
            {
                if (index < nodes.Count)
                {
                    name = nodes[index].Key;
                    value = nodes[index].Value;
                    returnval = true;
                }
            }


            return returnval;
        }

        public string FindValueForColumn(string columnName)
        {
            int location = nodes.FindIndex(
                p => p.Key.CompareTo(columnName) == 0);

            if (location != -1)
            {
                return nodes[location].Value;
            }

            // A missing column and a column with an empty value both return an empty string;
            // FindNode can tell them apart.
            return string.Empty;
        }

        public List<int> FindNode(string colName)
        {
            List<int> nodeLocations = new List<int>();

            // Collects every matching index in insertion order, or returns an empty list when
            // nothing matches.
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Key.CompareTo(colName) == 0)
                {
                    nodeLocations.Add(i);
                }
            }

            return nodeLocations;
        }
    }
}
