/*
 * Composite key of two integers, Instance and Reference, used as the UID of appraisal rows. Clone
 * copies both, GetHashCode folds both into a seed of 37, and Equals requires both to match. So
 * (Instance 1, Reference 7) differs from (Instance 2, Reference 7).
 */
using SDK.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public  class ViewAppraisalsIdentifier : IParentIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		[AccessColumnSource("Instance")]
		public int Instance { get; set; }
		[AccessColumnSource("Reference")]
		public int Reference { get; set; }
		/// <summary>
		/// Reads -1 on every get, and assignments are dropped.
		/// </summary>
		public int AutoNumber { get { return -1; } set { } }
		public virtual object Clone() 
		{
			return new ViewAppraisalsIdentifier()
			{
				Instance = Instance,
				Reference = Reference
			};
		}
		
		public override int GetHashCode() 
		{
			int hash = 37;
			Entity.Hash(ref hash, Instance);
			Entity.Hash(ref hash, Reference);
			return hash;
		}
		
		private int Hash(object obj)
		{
			if (obj == null)
				return 0;
			else
				return obj.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ViewAppraisalsIdentifier cast = obj as ViewAppraisalsIdentifier;
			if (cast == null)
				return false;
			if (this.Instance != cast.Instance)
				return false;
			if (this.Reference != cast.Reference)
				return false;
			return true;
		}
	}
}
