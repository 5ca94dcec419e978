using System;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    ///     Identifier works for ViewCompanyQdPatterns Entities Identifiers.
    /// </summary>
    public class ViewCompanyQdPatternsIdentifier : IParentIdentifier
    {
		#region Fields
		#endregion
		#region Constructors
		#endregion
		#region Copy Methods
		#endregion
		#region Properties
        /// <summary>
        /// Gets or sets the Projection Row Type Name..
        /// </summary>
        /// <value>
        /// The Projection Row Type Name.
        /// </value>
        public string ProjectionType
        {
			get; set;
        }
		
        /// <summary>
        /// Gets or sets the concurrency token..
        /// </summary>
        /// <value>
        /// The concurrency token.
        /// </value>
        public int ConcurrencyToken
        {
			get; set;
        }
		
		
		#endregion

		#region Methods
		#endregion

		#region Object instance

        /// <summary>
        /// The identifier has no key fields, so a clone is a blank instance; ProjectionType and
        /// ConcurrencyToken are not carried over.
        /// </summary>
        public virtual object Clone()
        {
            ViewCompanyQdPatternsIdentifier obj = new ViewCompanyQdPatternsIdentifier();
            return obj;
        }

        /// <summary>
        /// Overriden wrt the base.
        /// </summary>
        public override int GetHashCode()
        {
            // With no key fields every instance hashes to the same value 37.
            int hashCode = 37;
            return hashCode;
        }

        private int Hash(Object obj)
        {
            if (obj == null)
                return 0;
            return obj.GetHashCode();
        }

        #endregion

        #region IUser Members
        /// <summary>
        /// Gets or sets Number
        /// </summary>
        /// <value>
        /// The primary key value.
        /// </value>
        public int AutoNumber { get { return -1; } set { } }
        #endregion

        #region IComparible LIke interface
        /// <summary>
        /// Any two instances of this type compare equal, in line with the constant hash.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            ViewCompanyQdPatternsIdentifier aObj = obj as ViewCompanyQdPatternsIdentifier;
            if (aObj == null)
                return false;

            return true;
        }
        #endregion
		#region Methods
		#endregion
}
}
