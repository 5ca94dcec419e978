// Stand-in for the SData framework (package not served here): names the collection a resource
// type belongs to.
using System;

namespace Sage.Framework.SData
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class SMECollectionAttribute : Attribute
    {
        public SMECollectionAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
