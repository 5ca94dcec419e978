/*
 * Holds the composite key of a mileage record: Reference, CarRegn, Instance, MileageDate and
 * MileageInstance, each mapped to a column. Clone, Equals and GetHashCode work from these five
 * values only, so ProjectionType and ConcurrencyToken never affect identity or copies. AutoNumber
 * exposes Instance as an int.
 */
using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	public class EmployeeCarMileageIdentifier:IParentIdentifier
    {
        #region IIdentifier Members

        public string ProjectionType
        {
            get;
            set;
        }

        public int ConcurrencyToken
        {
            get;
            set;
        }

        #endregion

        #region IUniqueEmployeeCarMileageIdentifier Members
	    [AccessColumnSource("Reference")]
	    public int Reference { get; set; }

	    [AccessColumnSource("CarRegn")]
	    public string CarRegn { get; set; }

	    [AccessColumnSource("Instance")]
	    public Int16 Instance { get; set; }

	    [AccessColumnSource("MileageDate")]
	    public DateTime MileageDate { get; set; }

	    [AccessColumnSource("MileageInstance")]
	    public Int16 MileageInstance { get; set; }
        #endregion
        #region IInstanceIdentifier Members
		public int AutoNumber 
		{ 
			get {return Instance;} 
			// The cast is unchecked in the default context, so values outside the Int16 range
			// wrap; for example 40000 becomes -25536.
			set {Instance = (Int16)value;} 
		}
		#endregion
		#region IEntity Members

        public virtual object Clone()
		{
			return new EmployeeCarMileageIdentifier
				{ 
				Reference = this.Reference
				, CarRegn = this.CarRegn
				, Instance = this.Instance
				, MileageDate = this.MileageDate
				, MileageInstance = this.MileageInstance
				};
		}
		
		/// <summary>
		/// Override of GetHashCode.
		/// </summary>
		public override int GetHashCode()
		{
			// Covers the same five fields that Equals compares, so identifiers that are equal give
			// the same hash.
			int hash = 37;
			
			Entity.Hash(ref hash, Reference);
			Entity.Hash(ref hash, CarRegn);
			Entity.Hash(ref hash, Instance);
			Entity.Hash(ref hash, MileageDate);
			Entity.Hash(ref hash, MileageInstance);

			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}
		
		
		public override bool Equals(object obj)
		{
			if (obj== null)
			{
				return false;
			}
			
			EmployeeCarMileageIdentifier type = obj as EmployeeCarMileageIdentifier;

			if (type == null)
			{
				return false;
			}
			
			if (this.Reference != type.Reference)
			{ return false; }
			// String != compares text, not references, so two separate instances holding the same
			// registration are equal, and two nulls also match.
			if (this.CarRegn != type.CarRegn)
			{ return false; }
			if (this.Instance != type.Instance)
			{ return false; }
			// DateTime equality compares ticks only, so the same instant labelled with different
			// Kind values still matches.
			if (this.MileageDate != type.MileageDate)
			{ return false; }
			if (this.MileageInstance != type.MileageInstance)
			{ return false; }
			return true;
			}
		#endregion
	}
}
