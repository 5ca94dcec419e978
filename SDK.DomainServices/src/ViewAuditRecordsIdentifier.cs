/*
 * Composite key for audit records made of the Reference and Instance columns. Equals requires both
 * numbers to match, GetHashCode folds the same two numbers into seed 37, and Clone copies both, so
 * a clone equals its source. AutoNumber is fixed at -1 and ignores assignments.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewAuditRecordsIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		#region Access Columns 
				
		[AccessColumnSource("Reference")]
		public int Reference { get; set; }
				
		[AccessColumnSource("Instance")]
		public int Instance { get; set; }
				
		#endregion
		#region AutoNumber
		public int AutoNumber
		{
			get  
            {    
                return -1;
            }
			set  
            { 
            }
		}
		#endregion
		
		#region Implementation of ICloneable
		public virtual object Clone()
		{
			return new ViewAuditRecordsIdentifier
			{				
				Reference = this.Reference,
				Instance = this.Instance
			};
		}
		#endregion

		#region GetHashCode
		/// <summary>
		/// The hash uses exactly the fields Equals compares, so equal keys always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 37;
			Entity.Hash(ref result, this.Reference);
			Entity.Hash(ref result, this.Instance);
			return result;
		}
		#endregion
	
		#region Hash
		private int Hash(Object obj)
		{
			if (obj == null) return 0;
			return obj.GetHashCode();
		}
		#endregion

		#region Equals
		/// <summary>
		/// Null or a different type gives false; otherwise both columns must match. For example,
		/// (5, 1) equals (5, 1) but not (5, 2).
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			ViewAuditRecordsIdentifier compareTo = obj as ViewAuditRecordsIdentifier;
			if (compareTo == null) return false;
			if(this.Reference != compareTo.Reference) return false;
			if(this.Instance != compareTo.Instance) return false;
			return true;
		}
		#endregion
	}
}
