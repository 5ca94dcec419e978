/*
 * Key for an audit log setting: one AuditArea value, stored under the EventType column name and
 * used alone by Clone, GetHashCode and Equals.
 */
namespace SDK.DomainServices
{
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    public class AuditLogSettingIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("EventType")]
        public AuditAreas AuditArea { get; set; }

        /// <summary>
        /// Reads -1 whatever was written, so this key carries no auto number.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                // AssignAutoNumber will never be called for AuditLogSettingIdentifier; do nothing.
                return -1;
            }

            set
            {
                // AssignAutoNumber will never be called for AuditLogSettingIdentifier; do nothing.
            }
        }

        /// <summary>
        /// ProjectionType and ConcurrencyToken are not copied.
        /// </summary>
        public virtual object Clone()
        {
            return new AuditLogSettingIdentifier()
            {
                AuditArea = this.AuditArea
            };
        }

        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.AuditArea);

            return hash;
        }

        /// <summary>
        /// Null gives 0; otherwise the result is the object's hash code.
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Null or a different type gives false; otherwise equality rests only on AuditArea,
        /// matching GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AuditLogSettingIdentifier id = obj as AuditLogSettingIdentifier;

            if (id == null)
            {
                return false;
            }

            if (this.AuditArea != id.AuditArea)
            {
                return false;
            }

            return true;
        }
    }
}
