/*
 * Immutable description of one analytics event, given as a category, label and action that are set
 * once through the constructor.
 */
using System;

namespace QuaviTia.Payroll.Application.Interfaces
{
    public class AnalyticsEventInfo
    {
        public string Category { get; }
        public string Label { get; }
        public string Action { get; }

        public AnalyticsEventInfo(string category, string label, string action)
        {
            Category = category;
            Label = label;
            Action = action;
        }
    }
}
