/*
 * Identifies an export row without key values. AutoNumber reads -1 and ignores writes, every
 * instance hashes to 37, and Clone returns a new object without copying ProjectionType or
 * ConcurrencyToken.
 */
namespace SDK.DomainServices
{
  using System;
  using SDK.CrossCutting;

	public class ViewCsaDeoExportIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    public int AutoNumber { get { return -1; } set { } }



		#region ICloneable Members

		public virtual object Clone()
		{
			ViewCsaDeoExportIdentifier clone = new ViewCsaDeoExportIdentifier();
			return (clone);
		}

		#endregion

    #region Object Overrides

		public override int GetHashCode()
		{
			int hashCode = 37;
			return hashCode;
		}
    
		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}

		/// <summary>
		/// Any non-null instance of this type or a subclass equals any other, whatever its
		/// ProjectionType or ConcurrencyToken.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is ViewCsaDeoExportIdentifier))
			{
				return false;
			}

			return true;
		}

		#endregion

	}
}
