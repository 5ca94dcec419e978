using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    /// Attribute to mark the fields of an entity (and their Projected Entity)
    /// to have certain functions during audit and logging
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AuditAttribute : Attribute
    {
        /// <summary>
        /// Constructor for AuditAttribute
        /// </summary>
        /// <param name="area">The Audit Area of this Field</param>
        public AuditAttribute(AuditAreas area)
        {
            // IsDescriptor and AuditableField start false and DescriptorOrder starts at 0, so
            // callers opt in through named arguments. AuditArea has no setter, which makes this
            // constructor its only source.
            IsDescriptor = false;
            AuditArea = area;
        }

        /// <summary>
        /// Is this field a simple properti && can it generate an entry to the audit table
        /// </summary>
        public bool AuditableField { get; set; }

        /// <summary>
        /// Is this field a part of the descriptor on the audit line
        /// </summary>
        public bool IsDescriptor { get; set; }

        /// <summary>
        /// In which priority order should this descriptor appear
        /// </summary>
        public int DescriptorOrder { get; set; }

        /// <summary>
        /// What is the Audit Area of this field
        /// </summary>
        public AuditAreas AuditArea { get; }

        /// <summary>
        /// List of possible child fields of this entity
        /// Should be listed only in the Projected Entity
        /// </summary>
        public string[] ChildFieldNames { get; set; }

        /// <summary>
        /// Where this is an ID, contains the type of the Entity to which this Foreign Key refers to
        /// </summary>
        public Type[] ForeignKeyEntity { get; set; }
    }
}
