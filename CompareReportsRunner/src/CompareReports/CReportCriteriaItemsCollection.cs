/*
 * Holds the criteria for one named report. Items are added with AddCriteriaItem, and Initialise
 * must then be called to set the enumerator before iterating.
 */
namespace CompareReports
{
    internal class CReportCriteriaItemsCollection : CBaseCollection
    {
        private readonly string _strReportName;

        public CReportCriteriaItemsCollection(string strReportName)
        {
            _strReportName = strReportName;
        }

        public string ReportName => _strReportName;

        public void Initialise()
        {
            SetEnumerator();
        }

        public void AddCriteriaItem(CReportCriteriaItem itm)
        {
            Items.Add(itm);
        }

        public override object Current => MyEnumerator.Current as CReportCriteriaItem;
    }
}
