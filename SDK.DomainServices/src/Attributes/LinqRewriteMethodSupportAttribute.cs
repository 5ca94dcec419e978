using System;

namespace SDK.DomainServices.Attributes
{
    /// <summary>
    /// Marks a projection mapping whose expression calls methods that the LINQ provider has to
    /// rewrite before it can translate the query.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LinqRewriteMethodSupportAttribute : Attribute
    {
    }
}
