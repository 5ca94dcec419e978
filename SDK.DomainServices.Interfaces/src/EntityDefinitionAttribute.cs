using System;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Names the definition a projected entity is known by (for example "AE_EmployeeAssessment").
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class EntityDefinitionAttribute : Attribute
    {
        public EntityDefinitionAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
