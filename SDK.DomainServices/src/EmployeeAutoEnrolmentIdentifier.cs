/*
 * Composite key for an auto enrolment record, made of an employee reference, a pension scheme, the
 * date logged and an enrolment type. Clone, GetHashCode and Equals all work on exactly those four
 * values, so two identifiers with the same four values behave as the same key in hashed
 * collections. ProjectionType and ConcurrencyToken are neither copied nor compared, and AutoNumber
 * always reads -1 and discards writes.
 */
namespace SDK.DomainServices
{
    /// <summary>
    /// UID value
    /// </summary>
    public class EmployeeAutoEnrolmentIdentifier : SDK.CrossCutting.IParentIdentifier
    {
        /// <summary>
        /// Concrete projection type string matching signature of IDomainEntity.ProjectionType
        /// </summary>
        public string ProjectionType { get; set; }
        /// <summary>
        /// Integer for version tracking making multithreaded access possible
        /// </summary>
        public int ConcurrencyToken { get; set; }
        /// <summary>
        /// Marked as a descriptor that points at EmployeeEntity as its foreign key; descriptor
        /// order runs EmployeeReference 1, PensionScheme 2, EnrolmentType 3, DateLogged 4, which
        /// differs from the order the properties are declared in.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.All, AuditableField=false, IsDescriptor=true, DescriptorOrder=1, ForeignKeyEntity=new System.Type[] {typeof(EmployeeEntity)})]
        [AccessColumnSource("EmployeeReference")] 
        public int EmployeeReference { get; set; }
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.All, AuditableField=false, IsDescriptor=true, DescriptorOrder=2, ForeignKeyEntity=new System.Type[] {typeof(PensionSchemeEntity)})]
        [AccessColumnSource("PensionScheme")] 
        public int PensionScheme { get; set; }
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.All, AuditableField=false, IsDescriptor=true, DescriptorOrder=4)]
        [AccessColumnSource("DateLogged")] 
        public System.DateTime DateLogged { get; set; }
        /// <summary>
        /// Unlike the other three key values, this one carries AuditableField=true.
        /// </summary>
        [Audit(SDK.DomainServices.Interfaces.AuditAreas.All, AuditableField=true, IsDescriptor=true, DescriptorOrder=3)]
        [AccessColumnSource("EnrolmentType")] 
        public SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType EnrolmentType { get; set; }
        /// <summary>
        /// Auto number elements not used on this identifier
        /// </summary>
        public int AutoNumber { get { return -1;} set { } }

        /// <summary>
        /// Clones the UID
        /// </summary>
        public virtual object Clone()
        {
            // The copy gets a null ProjectionType and a ConcurrencyToken of 0, because only the
            // four key values are carried over.
            return new EmployeeAutoEnrolmentIdentifier()
            {
                EmployeeReference = this.EmployeeReference,
                PensionScheme = this.PensionScheme,
                DateLogged = this.DateLogged,
                EnrolmentType = this.EnrolmentType
            };
        }

/// <summary>
/// Default hashing method
/// </summary>
        public override int GetHashCode()
        {
            // Seeded with 37 and folded with each key value in a fixed order; keep this set of
            // values in step with Equals so that identifiers which compare equal also hash alike.
            int hash = 37;
            Entity.Hash(ref hash, this.EmployeeReference);
            Entity.Hash(ref hash, this.PensionScheme);
            Entity.Hash(ref hash, this.DateLogged);
            Entity.Hash(ref hash, this.EnrolmentType);
            return hash;  
        }

        /// <summary>
        /// Hashing method to mirror old implementation
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
            else
                return obj.GetHashCode();
        }

        /// <summary>
        /// Override equals
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // The as-cast yields null for an unrelated type, so comparing with a different
            // identifier class returns false; an instance of a derived class still compares by the
            // four values.
            EmployeeAutoEnrolmentIdentifier other = obj as EmployeeAutoEnrolmentIdentifier;

            if (other == null)
                return false;
            if (EmployeeReference != other.EmployeeReference)
                return false;
            if (PensionScheme != other.PensionScheme)
                return false;
            // DateTime inequality compares ticks only, so two values with the same ticks but a
            // different Kind count as equal.
            if (DateLogged != other.DateLogged)
                return false;
            if (EnrolmentType != other.EnrolmentType)
                return false;

            return true;
        }

    }
}
