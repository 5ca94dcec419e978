/*
 * Loads a criteria XML file into one item collection per Report element under the root. Each
 * collection holds name, min and max criteria read from the attributes of the children of that
 * Report's first child. Read must run before enumerating, because it is what sets the enumerator.
 * Current then yields CReportCriteriaItemsCollection objects.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CompareReports
{
    public class CReportCriteriaCollection : CBaseCollection
    {
        private readonly string _strCriteriaFilePath;

        public CReportCriteriaCollection(string strCriteriaFilePath)
        {
            _strCriteriaFilePath = strCriteriaFilePath;
        }

        /// <summary>
        /// Returns false and shows an error box when loading or parsing throws. A root with no
        /// Report children still returns true and gives an empty collection.
        /// </summary>
        public bool Read()
        {
            var blReturn = true;
            try
            {
                XmlDocument doc = new();
                doc.Load(_strCriteriaFilePath);
                XmlNode root = doc.DocumentElement;
                if (root != null)
                {
                    XmlNodeList reportNodes = root.SelectNodes("Report");
                    if (reportNodes.Count > 0)
                    {
                        foreach (XmlNode node in reportNodes)
                        {
                            // Reports with no children or no repName attribute are skipped. Only
                            // the first child node is scanned, so a Report whose first child holds
                            // three elements gives a collection of three items.
                            if (node.ChildNodes.Count > 0 && node.Attributes["repName"] != null)
                            {
                                CReportCriteriaItemsCollection reportItemsCollection = new(node.Attributes["repName"].Value.ToString());
                                foreach (XmlNode childNode in node.ChildNodes[0].ChildNodes)
                                {
                                    // Text and other nodes without an attribute collection are
                                    // skipped. An element missing name, min or max keeps that
                                    // field's default.
                                    if (childNode.Attributes == null)
                                    {
                                        continue;
                                    }

                                    CReportCriteriaItem reportItem = new();

                                    if (childNode.Attributes["name"] != null)
                                    {
                                        reportItem.Name = childNode.Attributes["name"].Value.ToString();
                                    }

                                    if (childNode.Attributes["min"] != null)
                                    {
                                        reportItem.Min = childNode.Attributes["min"].Value.ToString();
                                    }

                                    if (childNode.Attributes["max"] != null)
                                    {
                                        reportItem.Max = childNode.Attributes["max"].Value.ToString();
                                    }

                                    reportItemsCollection.AddCriteriaItem(reportItem);
                                }

                                reportItemsCollection.Initialise();
                                Items.Add(reportItemsCollection);
                            }
                        }
                    }
                }

                // Runs even when no reports were added, so an empty result can still be
                // enumerated. An exception thrown earlier leaves the enumerator unset.
                SetEnumerator();
            }
            catch (Exception ex)
            {
                blReturn = false;
                MessageBox.Show("Couldn't load custom criteria file.\n\n" + ex.Message, "Failed to load Criteria", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return blReturn;
        }

        public override object Current => MyEnumerator.Current as CReportCriteriaItemsCollection;
    }
}
