/*
 * Keys a report row by an int Reference and a string Name, both tagged with column names. Clone,
 * equality and hashing use these two only, while AutoNumber reads -1 and ignores writes.
 */
namespace SDK.DomainServices
{
  using System;
  using SDK.CrossCutting;

	public class ViewCsaReportIdentifier : IParentIdentifier
  {
    public string ProjectionType { get; set; }

    public int ConcurrencyToken { get; set; }

    [AccessColumnSource("Reference")]
    public int Reference { get; set; }

    [AccessColumnSource("Name")]
    public string Name { get; set; }

    public int AutoNumber { get { return -1; } set { } }


		#region ICloneable Members

		public virtual object Clone()
		{
			ViewCsaReportIdentifier clone = new ViewCsaReportIdentifier();
			clone.Reference = this.Reference;
			clone.Name = this.Name;
			return (clone);
		}

		#endregion

    #region Object Overrides

		public override int GetHashCode()
		{
			int hashCode = 37;
			Entity.Hash(ref hashCode, this.Reference);
			Entity.Hash(ref hashCode, this.Name);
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
		/// Compares Reference numerically and Name with the string == operator, which is ordinal
		/// and case-sensitive and treats two nulls as equal: Reference 5 with Name "A" differs from
		/// 5 with "a".
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ViewCsaReportIdentifier id = obj as ViewCsaReportIdentifier;
			if (id == null)
			{
				return false;
			}

			if (this.Reference != id.Reference)
			{
				return false;
			}
			if (this.Name != id.Name)
			{
				return false;
			}

			return true;
		}

		#endregion

	}
}
