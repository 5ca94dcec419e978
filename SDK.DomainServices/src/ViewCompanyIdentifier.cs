using System;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    ///     Identifier works for ViewCompany Entities Identifiers.
    /// </summary>
    public class ViewCompanyIdentifier : IParentIdentifier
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
		
		
		
		/// <summary>
		/// Gets or sets ViewCompanyIdentifier Unique ID
		/// </summary>
		/// <value>
		/// The primary key value.
		/// </value>
		[AccessColumnSource("Name")]
		public string Name
		{
			get; set;
		}
		#endregion

		#region Methods
		#endregion

		#region Object instance

        /// <summary>
        /// Only Name is copied; ProjectionType and ConcurrencyToken keep their defaults (null and
        /// 0) in the clone.
        /// </summary>
        public virtual object Clone()
        {
            ViewCompanyIdentifier obj = new ViewCompanyIdentifier();
            obj.Name = Name;
            return obj;
        }

        /// <summary>
        /// Overriden wrt the base.
        /// </summary>
        public override int GetHashCode()
        {
            // Only Name feeds the hash, matching Equals, so two identifiers with the same Name
            // hash alike whatever their other properties hold.
            int hashCode = 37;
            Entity.Hash(ref hashCode, Name);
            return hashCode;
        }

        /// <summary>
        /// This helper maps null to 0 but is never called here; hashing goes through Entity.Hash
        /// instead.
        /// </summary>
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
        /// Equality rests on Name alone; ProjectionType and ConcurrencyToken are ignored, and a
        /// subclass instance can compare equal to a base instance.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            ViewCompanyIdentifier aObj = obj as ViewCompanyIdentifier;
            if (aObj == null)
                return false;

			// Ordinal string comparison: names differing only in case are not equal, and two null
			// names are equal.
			if (Name != aObj.Name)
			    return false;

            return true;
        }
        #endregion
		#region Methods
		#endregion
}
}
