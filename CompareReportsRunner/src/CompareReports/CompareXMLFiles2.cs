/*
 * Loads two XML files and walks them in parallel, returning a list of difference messages. The
 * constructor parses each file separately and sets a document to null if it fails to parse;
 * Compare then returns null. The recursive Compare checks names, attribute names, child counts and
 * text values node by node. It tolerates known report differences such as date values, criteria
 * and time fields, currency symbols, prefixed text and percentage spacing.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace CompareReports
{
    using System;

    public class CompareXMLFiles2 : IDisposable
    {
        private XmlDocument _leftDoc;
        private XmlDocument _rightDoc;

        public CompareXMLFiles2(string left, string right)
        {
            // Create an XmlReader to ignore all InnerXML and Comments
            XmlReaderSettings stg = new()
            {
                ConformanceLevel = ConformanceLevel.Fragment,
                IgnoreWhitespace = true,
                IgnoreComments = true,
                CheckCharacters = false,
            };
            XmlParserContext ctx = new(null, null, "", XmlSpace.Default, System.Text.Encoding.UTF8);
            using (XmlReader lreader = XmlReader.Create(left, stg, ctx))
            using (XmlReader rreader = XmlReader.Create(right, stg, ctx))
            {
                _leftDoc = new XmlDocument();
                _rightDoc = new XmlDocument();

                // Each file is loaded in its own try, so a parse failure on one side still lets
                // the other side load.
                try
                {
                    this._leftDoc.Load(lreader);
                }
                catch (XmlException)
                {
                    System.Windows.Forms.MessageBox.Show("Failed to load: " + left);
                    // A null document here makes Compare return null instead of a list.
                    this._leftDoc = null;
                }

                try
                {
                    this._rightDoc.Load(rreader);
                }
                catch (XmlException)
                {
                    System.Windows.Forms.MessageBox.Show("Failed to load: " + right);
                    this._rightDoc = null;
                }
            }
        }

        /// <summary>
        /// Only drops the two document references.
        /// </summary>
        public void Dispose()
        {
            _leftDoc = null;
            _rightDoc = null;
        }

        public List<string> Compare()
        {
            // Null rather than an empty list signals a load failure, so callers must tell the two
            // apart.
            if (_leftDoc == null || _rightDoc == null)
            {
                return null;
            }

            // LastChild skips a leading declaration, so comparison starts at the last top-level
            // node of each file.
            return Compare(this._leftDoc.LastChild, this._rightDoc.LastChild);
        }

        /// <summary>
        /// Collects every difference under this pair of nodes rather than stopping at the first;
        /// messages from children are appended in document order through recursion.
        /// </summary>
        private List<string> Compare(XmlNode left, XmlNode right)
        {
            List<string> failures = new();
            if (left.Name != right.Name)
            {
                failures.Add("Name mismatch: " + left.Name + " is not " + right.Name);
            }

            // A count message is added when only one side has attributes, or when both do but with
            // different counts. When both are null, as for text nodes, nothing is added.
            if (left.Attributes == null
                || right.Attributes == null
                || left.Attributes.Count != right.Attributes.Count)
            {
                if (left.Attributes != null
                        || right.Attributes != null)
                {
                    failures.Add("Left & right have different attribute counts");
                }
            }

            if (left.Attributes != null
                    && right.Attributes != null)
            {
                // Only left attribute names are looked for on the right, and values are not
                // compared. Extra right-hand attributes show up only through the count message.
                foreach (XmlAttribute attrib in left.Attributes)
                {
                    bool foundMatchingAttribute = false;
                    foreach (XmlAttribute rAttrib in right.Attributes)
                    {
                        if (attrib.Name == rAttrib.Name)
                        {
                            foundMatchingAttribute = true;
                        }
                    }

                    if (!foundMatchingAttribute)
                    {
                        failures.Add("Couldn't match Attribute " + attrib.Name);
                    }
                }
            }

            if ((left.ChildNodes == null && right.ChildNodes != null)
                || (left.ChildNodes != null && right.ChildNodes == null))
            {
                failures.Add("Mismatch in child node counts");
            }

            if (left.ChildNodes != null
                && right.ChildNodes != null)
            {
                // Counts are copied so the special cases below can change the left count the loop
                // uses.
                var childNodeCountLeft = left.ChildNodes.Count;
                var childNodeCountRight = right.ChildNodes.Count;
                // Count differences are not reported for nodes whose markup contains CRITERIA.,
                // but the loop still walks up to the larger count.
                if (childNodeCountLeft != childNodeCountRight
                    && !left.OuterXml.Contains("CRITERIA."))
                {
                    // Special handling for cases where test criteria like REPORT.END (99-99-99) substitutes different data
                    if (left.InnerText == "99-99-99"
                        && right.InnerText == string.Empty)
                    {
                        // Example: left <X>99-99-99</X> has one child and an empty right <X></X>
                        // has none. Setting the left count to 0 makes Math.Max(0, 0) zero, so no
                        // child is compared and no message is added.
                        childNodeCountLeft = 0;
                    }
                    else if (left.OuterXml != @"<COLUMN NAME=""CURRENCY.SYMBOL""></COLUMN>")
                    {
                        // An empty CURRENCY.SYMBOL column on the left skips only this message; its
                        // children are still walked.
                        failures.Add("Expected " + childNodeCountLeft.ToString() + " \"" + left.Name + "\" nodes, found " + childNodeCountRight.ToString() + " (" + left.OuterXml + " vs " + right.OuterXml + ")");
                    }
                }

                // ChildNodes returns null past a side's count, and the two checks below turn each
                // unmatched child into a missing-node message.
                for (var n = 0; n < Math.Max(childNodeCountLeft, childNodeCountRight); n++)
                {
                    XmlNode childLeft = left.ChildNodes[n];
                    XmlNode childRight = right.ChildNodes[n];

                    if (childLeft == null)
                    {
                        string sFailure = string.Format("Failed to find LHS node to match RHS ({0})", childRight.Name.ToString());
                        failures.Add(sFailure);
                        continue;
                    }

                    if (childRight == null)
                    {
                        string sFailure = string.Format("Failed to find RHS node to match LHS ({0})", childLeft.Name.ToString());
                        failures.Add(sFailure);
                        continue;
                    }

                    failures.AddRange(Compare(childLeft, childRight));
                }
            }

            // Element values are null on both sides, so this section acts mainly on text nodes.
            if (left.Value != right.Value)
            {
                string[] dateFormats = { "yyyy-mm-dd", "d", "T" };
                CultureInfo cultureInfo = new("en-GB");
                DateTime ldate;
                DateTime rdate;
                // If both values parse in any listed format, the difference is accepted and the
                // failures gathered so far are returned at once.
                if (DateTime.TryParseExact(left.Value, dateFormats, cultureInfo, DateTimeStyles.AssumeLocal, out ldate)
                    && DateTime.TryParseExact(right.Value, dateFormats, cultureInfo, DateTimeStyles.AssumeLocal, out rdate))
                {
                    return failures;
                }

                // Differences are ignored under a parent whose markup contains CRITERIA. or
                // REPORT.TIME, or whose NAME attribute is Time in any letter case.
                if (!left.ParentNode.OuterXml.Contains("CRITERIA.")
                    && !left.ParentNode.OuterXml.Contains("REPORT.TIME")
                    && (left.ParentNode.Attributes == null
                        || left.ParentNode.Attributes.GetNamedItem("NAME") == null
                        || !"Time".Equals(left.ParentNode.Attributes.GetNamedItem("NAME").Value, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // Whitespace at either end is not a difference, but a null on one side is. In
                    // files ending in TRANS.xml or TRANS2.xml, a value also passes when the right
                    // side equals the left once £ is trimmed from its ends.
                    if (left.Value == null || right.Value == null || left.Value.Trim() != right.Value.Trim())
                    {
                        // ignore currency in Trans files because it'll be different on different machines
                        if (!(left.BaseURI.EndsWith("TRANS.xml") || left.BaseURI.EndsWith("TRANS2.xml")) || left.Value != right.Value?.Trim(new[] { '£' }))
                        {
                            // ignore culture mismatch - causing issues in the trans files
                            if (left.InnerText != "cash sal" || right.InnerText != "cash sales")
                            {
                                // These still pass: left text equal to ##### followed by the right
                                // text, or a left percentage that equals the right once the spaces
                                // before % are removed, such as 12.5 % against 12.5%.
                                if (left.InnerText != "#####" + right.InnerText
                                    && !MatchPercentage(left.InnerText, right.InnerText))
                                {
                                    failures.Add("Expected " + left.Value + ", found " + right.Value);
                                }
                            }
                        }
                    }
                }
            }

            return failures;
        }

        /// <summary>
        /// If both strings are percentages, compares them after removing spaces
        /// e.g. "1.23 %" matches "1.23%"
        /// </summary>
        private bool MatchPercentage(string left, string right)
        {
            // Group 1 captures digits and dots, and the spaces before % are dropped, so left 1.23
            // % becomes 1.23%, which must equal the whole trimmed right string. Only the matched
            // part of left is used, so text around the number on the left does not matter.
            Regex regex = new("([0-9.]+) *(%)");
            Match match = regex.Match(left.Trim());
            if (match.Length > 0 && match.Result("$1$2") == right.Trim())
            {
                return true;
            }

            return false;
        }
    }
}
