/*
 * One criterion with a name that defaults to empty and min and max bounds that stay null unless
 * set; the reader here stores the attribute strings in them.
 */
namespace CompareReports
{
    internal class CReportCriteriaItem
    {
        private string _strName = string.Empty;
        private object _min;
        private object _max;

        public CReportCriteriaItem()
        {
        }

        public string Name
        {
            get => _strName;
            set => _strName = value;
        }

        public object Min
        {
            get => _min;
            set => _min = value;
        }

        public object Max
        {
            get => _max;
            set => _max = value;
        }
    }
}
