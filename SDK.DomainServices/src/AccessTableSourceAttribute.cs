/*
 * Attaches a fixed table name to a class, stored by the constructor and exposed read-only through
 * Source.
 */
using System;

namespace SDK.DomainServices
{
    internal class AccessTableSourceAttribute : Attribute
    {
        private string source;

        public string Source
        {
            get
            {
                return source;
            }
        }

        public AccessTableSourceAttribute(string source)
        {
            this.source = source;
        }
    }
}
