/*
 * AuditProperty is a value type describing one property for auditing: whether it is audited, its
 * area, its descriptor role and order, reflection handles and foreign-key types.
 * DatabaseModifiedArgs carries a base Type as event data.
 */
using System;
using System.Reflection;

namespace SDK.DomainServices.Interfaces {
    public struct AuditProperty {
        public bool AuditableField { get; set; }
        public AuditAreas Area { get; set; }
        public bool IsDescriptor { get; set; }
        public int DesciptorOrder { get; set; }
        public PropertyInfo ParentProperty { get; set; }
        public PropertyInfo Property { get; set; }
        public Type[] ForeignKeyEntity { get; set; }
    }

    public class DatabaseModifiedArgs : System.EventArgs {
        public Type BaseType { get; set; }    
    }
}
