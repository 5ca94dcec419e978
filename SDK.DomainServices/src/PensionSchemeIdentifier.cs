using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	#region PensionSchemeIdentifier identifer

	/// <summary>
	/// Primary key identifier class for entity 'PensionSchemeEntity'.<br/>
	/// <br/>
	/// Do not modify this code. All changes will be lost.
	/// <br/> 
	/// </summary>
	
	public class PensionSchemeIdentifier : IParentIdentifier
	{
		#region class properties

		/// <summary>
		/// Type of the proxied entity.
		/// </summary>
		public string ProjectionType 
		{
			// This value is not copied by Clone, not hashed, and not compared by Equals.
			get; 
			set;
		}

		/// <summary>
		/// A token or flag that identifies the concurrency for concurrent saves.
		/// </summary>
		public int ConcurrencyToken 
		{
			// The concurrency token takes no part in identity: two identifiers with different
			// tokens are still equal.
			get; 
			set;
		}



		/// <summary>
		/// Class property for field PensionReference.
		/// <br/>
		/// The Employer's Pension Reference.
		/// </summary>
		[AccessColumnSource("PensionReference")]
		public int PensionReference { get; set; }

		/// <summary>
		/// Class property for the auto-generated primary key.<br/>
		/// Points to the field this property represents.
		/// </summary>
		public int AutoNumber
		{
			// AutoNumber is an alias. Reading or writing it acts directly on PensionReference, the
			// single key column.
			get { return this.PensionReference; }
			set { this.PensionReference = value; }
		}

		#endregion

		#region public methods

		public virtual object Clone()
		{
			// Only the key is copied. ProjectionType and ConcurrencyToken on the copy take their
			// defaults of null and 0.
			return new PensionSchemeIdentifier
			{

				PensionReference = this.PensionReference
			};
		}

		#endregion

		#region hash code methods

		/// <summary>
		/// HashCode code override.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash uses only PensionReference, so it is consistent with Equals.
			int hashCode = 37;

			Entity.Hash(ref hashCode, this.PensionReference);

			return hashCode;
		}

		#endregion

		#region equals methods

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// The as-cast makes any other identifier type unequal, even one with the same number.
			PensionSchemeIdentifier id = obj as PensionSchemeIdentifier;

			if (id == null)
			{
				return false;
			}

			// Identity is the PensionReference alone. Two unsaved identifiers, both with the
			// default value 0, compare equal.
			if (this.PensionReference != id.PensionReference)
			{
				return false;
			}

			return true;
		}

		#endregion
		
	}
	#endregion
}
