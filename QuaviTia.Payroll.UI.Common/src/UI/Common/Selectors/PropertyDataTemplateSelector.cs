/*
 * Picks the Telerik grid cell template for a SelectedEmployeeProperty row according to its column.
 * In the column named "CacheColumn", rules on property type, property path and the cache value's
 * runtime type run in a fixed order, and the first match wins. "PayrollColumn" uses a shorter rule
 * list driven by the payroll value. Other items, containers and column names all get
 * PayrollDefaultDataTemplate. The templates are plain properties set by the view, and an unset one
 * is returned as null.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using QuaviTia.Payroll.UI.Common.ViewModels;

namespace QuaviTia.Payroll.UI.Common.Selectors
{
    /// <summary>
    /// WPF than can have different template depending of the type of the object
    /// </summary>
    public class PropertyDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// These templates serve the cache-side column, one per rule below.
        /// </summary>
        public DataTemplate CacheDefaultDataTemplate { get; set; }
        public DataTemplate CacheDoubleDataTemplate { get; set; }
        public DataTemplate CacheBooleanDataTemplate { get; set; }
        public DataTemplate CacheEmploymentEndDateDataTemplate { get; set; }
        public DataTemplate CacheDisabledTextDataTemplate { get; set; }
        public DataTemplate CacheEnumDataTemplate { get; set; }
        public DataTemplate CacheGenderDropdownDataTemplate { get; set; }
        public DataTemplate CacheMaritalStatusDropdownDataTemplate { get; set; }
        public DataTemplate CacheEthnicityDropdownDataTemplate { get; set; }
        public DataTemplate CachePaymentPeriodDropdownDataTemplate { get; set; }
        public DataTemplate CacheFrequencyDropdownDataTemplate { get; set; }
        public DataTemplate CacheRightToWorkDropDownDataTemplate { get; set; }
        public DataTemplate CacheNICategoryDropDownDataTemplate { get; set; }
        public DataTemplate CacheDateDataTemplate { get; set; }
        public DataTemplate CacheAutoCompleteCombobox { get; set; }

        /// <summary>
        /// These templates serve the payroll-side column; PayrollDefaultDataTemplate is also the
        /// fallback for everything unmatched.
        /// </summary>
        public DataTemplate PayrollDefaultDataTemplate { get; set; }
        public DataTemplate PayrollDisabledTextDataTemplate { get; set; }
        public DataTemplate PayrollBooleanDataTemplate { get; set; }
        public DataTemplate PayrollEnumDataTemplate { get; set; }
        public DataTemplate PayrollDateDataTemplate { get; set; }
        public DataTemplate PayrollTelephoneDataTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is SelectedEmployeeProperty data)
            {
                if (container is GridViewCell cell)
                {
                    // Column names are compared exactly, including case.
                    if (cell.Column.Name == "CacheColumn")
                    {
                        // Booleans are checked first, so a bool property never reaches the name
                        // rules.
                        if (data?.PropertyType == typeof(bool))
                        {
                            return CacheBooleanDataTemplate;
                        }
                        // This matches only this exact path, the first employment's end date, and
                        // runs before the DateTime rule so that it isn't given the plain date
                        // template.
                        if (data != null && data.PropertyName.Equals("Employments[0].EndDate"))
                        {
                            return CacheEmploymentEndDateDataTemplate;
                        }
                        else if (data?.PropertyType == typeof(System.DateTime))
                        {
                            return CacheDateDataTemplate;
                        }
                        else if (data != null && data.PropertyName.EndsWith("HasServices"))
                        {
                            return CacheDisabledTextDataTemplate;
                        }
                        else if (data != null && data.PropertyName.EndsWith("PaymentFrequency"))
                        {
                            return CachePaymentPeriodDropdownDataTemplate;
                        }
                        else if (data?.PropertyName == "ContractedHoursFrequency" || data?.PropertyName == "Frequency")
                        {
                            return CacheFrequencyDropdownDataTemplate;
                        }
                        else if (data?.PropertyName == "Gender")
                        {
                            return CacheGenderDropdownDataTemplate;
                        }
                        else if (data?.PropertyName == "MaritalStatus")
                        {
                            return CacheMaritalStatusDropdownDataTemplate;
                        }
                        else if (data?.PropertyName == "NiCategory")
                        {
                            return CacheNICategoryDropDownDataTemplate;
                        }
                        else if (data != null && data.PropertyName.EndsWith("RightToWork"))
                        {
                            return CacheRightToWorkDropDownDataTemplate;
                        }
                        else if (data != null && data.PropertyName.EndsWith("Country"))
                        {
                            return CacheAutoCompleteCombobox;
                        }
                        else if (data?.PropertyName == "EthnicOrigin")
                        {
                            return CacheEthnicityDropdownDataTemplate;
                        }
                        else if (data?.CacheValue is System.Enum)
                        {
                            return CacheEnumDataTemplate;
                        }
                        return CacheDefaultDataTemplate;
                    }

                    if (cell.Column.Name == "PayrollColumn")
                    {
                        // A null payroll value gets the default template before any type rule, so
                        // an unset bool or date isn't shown with its typed template.
                        if (data?.PayrollValue == null)
                        {
                            return PayrollDefaultDataTemplate;
                        }
                        // HasServices is checked before bool here, the reverse of the cache
                        // column, so a bool HasServices property shows as disabled text in this
                        // column.
                        if (data != null && data.PropertyName.EndsWith("HasServices"))
                        {
                            return PayrollDisabledTextDataTemplate;
                        }
                        else if (data?.PropertyType == typeof(bool))
                        {
                            return PayrollBooleanDataTemplate;
                        }
                        else if (data?.PropertyType == typeof(System.DateTime))
                        {
                            return PayrollDateDataTemplate;
                        }
                        else if (data?.PayrollValue is System.Enum)
                        {
                            return PayrollEnumDataTemplate;
                        }

                        return PayrollDefaultDataTemplate;
                    }
                }
            }


            // This is reached for items that aren't SelectedEmployeeProperty, for containers that
            // aren't grid cells, and for other columns.
            return PayrollDefaultDataTemplate;
        }
    }
}
