using System;

using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Composite key for a pension membership: employee, scheme and join date. The same employee
    /// and scheme may form separate keys for each join date.
    /// </summary>
    public class EmployeePensionIdentifier : IParentIdentifier
    {
        public virtual Object Clone()
        {
            return new EmployeePensionIdentifier
            { 
                EmployeeReference = this.EmployeeReference,
                SchemeReference = this.SchemeReference,
                JoinedScheme = this.JoinedScheme
            };
        }


        /// <summary>
        /// Hashes the same three fields that Equals compares, in a fixed order, so equal
        /// identifiers always produce equal hashes.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, EmployeeReference);
            Entity.Hash(ref hash, SchemeReference);
            Entity.Hash(ref hash, JoinedScheme);

            return hash;
        }

        private Int32 Hash(Object obj)
        {
            if (obj == null)
                return 0;

            return obj.GetHashCode();
        }

        /// <summary>
        /// DateTime comparison here uses ticks only and ignores Kind, so local and UTC values with
        /// the same ticks compare equal.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            EmployeePensionIdentifier other = obj as EmployeePensionIdentifier;

            if (other == null)
                return false;

            if (this.EmployeeReference != other.EmployeeReference)
                return false;

            if (this.SchemeReference != other.SchemeReference)
                return false;

            if (this.JoinedScheme != other.JoinedScheme)
                return false;

            return true;
        }

        #region IParentIdentifier Members

        /// <summary>
        /// Gets or sets projection type.
        /// </summary>
        /// <value>Projection type.</value>
        public String ProjectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets entity concurrency token. The concurrency token allows two users to independently check
        /// out 1 version of an entity and amend it. When the entity is saved the concurrency token is utilised to
        /// determine if the entity has been modified by other users since it was checked out.
        /// </summary>
        /// <value>Entity concurrency token.</value>
        public Int32 ConcurrencyToken
        {
            get;
            set;
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Gets or sets employee reference.
        /// </summary>
        /// <value>Employee reference.</value>
        [AccessColumnSource("EmployeeRef")]
        public Int32 EmployeeReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets scheme reference.
        /// </summary>
        /// <value>Scheme reference.</value>
        [AccessColumnSource("SchemeRef")]
        public Int32 SchemeReference
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets joined scheme.
        /// </summary>
        /// <value>Joined scheme.</value>
        [AccessColumnSource("JoinedScheme")]
        public DateTime JoinedScheme
        {
            get;
            set;
        }

        #endregion

        #region IIdentifier Members

        /// <summary>
        /// Auto number allows the auto number generating behaviour of the entity to be overriden dynamically at run time.
        /// </summary>
        /// <value>A integer value of zero is correct for auto number behaviour except if overriden.</value>
        public Int32 AutoNumber
        {
            // Always reports -1 and ignores writes, as on the other identifier.
            get { return -1; }
            set { }
        }

        #endregion

    }
}
