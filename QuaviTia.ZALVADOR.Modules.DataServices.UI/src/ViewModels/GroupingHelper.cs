/*
 * Builds a text key for grouping an object by joining the formatted values of the named properties
 * with single spaces, and falls back to a fixed sentinel key when nothing can be read.
 */
namespace DataServices.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public class GroupingHelper
    {
        public static string GetKeyName(object obj, string[] propertyNames)
        {
            var allObjects = "__all_objects__";
            if (obj == null || propertyNames == null)
            {
                return allObjects;
            }
            var sb = new StringBuilder("");
            foreach (var propName in propertyNames)
            {
                if (string.IsNullOrEmpty(propName))
                {
                    continue;
                }
                // A name containing AdditionalData is treated as a key into the object's
                // AdditionalData dictionary once the "AdditionalData." prefix is stripped, and a
                // missing key throws.
                if (propName.IndexOf("AdditionalData") > -1)
                {
                    var name = propName.Replace("AdditionalData.", "");
                    var dic = (Dictionary<string, object>) obj.GetType().GetProperty("AdditionalData").GetValue(obj, null);
                    FormatItem(dic[name], sb);
                }
                else
                {
                    FormatItem(obj.GetType().GetProperty(propName).GetValue(obj, null), sb);
                }
                // A null value adds nothing but still leaves a space, so "Name","Age" holding
                // "Bob" and 42 gives "Bob 42" after the trim.
                sb.Append(" ");
            }

            var propertyValues = sb.ToString().Trim();

            if (string.IsNullOrEmpty(propertyValues))
            {
                propertyValues = allObjects;
            }
            return propertyValues;
        }

        private static void FormatItem(object item, StringBuilder sb)
        {
            if (item == null)
            {
                return;
            }
            // A date, including a non-null nullable date boxed as DateTime, is written as
            // day/month/year with no time part.
            if ((item is DateTime) || ((item is DateTime?) && ((DateTime?)item).HasValue))
            {
                sb.Append(((DateTime)item).ToString("dd/MM/yyyy"));
            }
            else
            {
                sb.Append(item.ToString());
            }
        }
    }
}
