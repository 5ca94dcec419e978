/*
 * An attribute that carries a format string and an ordered list of property names, both held in
 * public mutable fields.
 */
using System;
using System.Collections.Generic;

namespace SDK.DomainServices.Interfaces
{
    public class EntityDescriptorAttribute : Attribute
    {
        public string FormattedString = string.Empty;
        public List<string> PropertyNames = new List<string>();

        public EntityDescriptorAttribute(string formattedString, params string[] propertyNames)
        {
            this.FormattedString = formattedString;
            // Passing null or no names leaves PropertyNames as the empty list set at its
            // declaration; otherwise the names are copied in the order given.
            if (propertyNames != null && propertyNames.Length > 0)
            {
                foreach (string propertyName in propertyNames)
                {
                    this.PropertyNames.Add(propertyName);
                }
            }
        }
    }
}
