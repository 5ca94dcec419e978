/*
 * Attaches a fixed column name to a property; the name is set once in the constructor and read
 * back through Source.
 */
using System;

namespace SDK.DomainServices
{
    internal class AccessColumnSourceAttribute : Attribute
    {
        private string source;

        public string Source
        {
            get
            {
                return source;
            }
        }

        public AccessColumnSourceAttribute(string source)
        {
            this.source = source;
        }
    }
}
