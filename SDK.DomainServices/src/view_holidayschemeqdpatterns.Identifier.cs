/*
 * Identifies a record by its integer Reference column and can also serve as a parent identifier.
 * Equals and GetHashCode both depend on Reference alone, so two instances with the same Reference
 * are interchangeable as keys.
 */
using System;

using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class ViewHolidaySchemeQdPatternsIdentifier: SDK.CrossCutting.IParentIdentifier
	{

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }

		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

		//Implemented to minimise our effort in integration
		public Int32 AutoNumber
		{
			// Always reports -1, and the setter discards any value, so AutoNumber carries no key
			// data.
			get { return -1; }
			set { }
		}

		public virtual object Clone()
		{
			// Copies only Reference, so ProjectionType and ConcurrencyToken start at their
			// defaults in the clone.
			return new ViewHolidaySchemeQdPatternsIdentifier
			{
				Reference = Reference
			};
		}

		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.Reference);

			return hash;
		}

		private Int32 Hash(object obj)
		{
			return (obj == null) ? 0 : obj.GetHashCode();
		}

		//
		// IEquatableValue
		//
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ViewHolidaySchemeQdPatternsIdentifier that = obj as ViewHolidaySchemeQdPatternsIdentifier;

			if (that == null)
			{
				return false;
			}

			if (this.Reference != that.Reference)
			{
				return false;
			}

			return true;
		}
	}
}
