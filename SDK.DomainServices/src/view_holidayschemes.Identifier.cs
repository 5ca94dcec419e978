/*
 * Serves as the UID of the view_holidayschemes entity and carries no key columns. Every instance
 * therefore equals every other instance, and all of them hash to 37.
 */
using System;

using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class ViewHolidaySchemesIdentifier : SDK.CrossCutting.IParentIdentifier
	{

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }


		//Implemented to minimise our effort in integration
		public Int32 AutoNumber
		{
			// Always -1, and assignments are discarded.
			get { return -1; }
			set { }
		}

		public virtual object Clone()
		{
			// There is nothing to copy because the type has no key properties, so ProjectionType
			// and ConcurrencyToken reset to their defaults.
			return new ViewHolidaySchemesIdentifier
			{
			};
		}

		public override int GetHashCode()
		{
			int hash = 37;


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

			var that = obj as ViewHolidaySchemesIdentifier;

			if (that == null)
			{
				return false;
			}


			return true;
		}
	}
}
