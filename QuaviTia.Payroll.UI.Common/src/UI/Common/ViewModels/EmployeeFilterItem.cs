namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// An entry of an employee filter drop-down: its key, the text shown (e.g. "Sales (3)") and the
    /// value the employees are filtered by (none for all employees).
    /// </summary>
    public class EmployeeFilterItem
    {
        public EmployeeFilterItem(string key, string displayText, object value = null)
        {
            Key = key;
            DisplayText = displayText;
            Value = value;
        }

        public string Key { get; }

        public string DisplayText { get; }

        public object Value { get; }

        public override string ToString() => DisplayText;
    }
}
