/*
 * Projects a cost centre's Name and ShortReference onto CostCentreEntity; both Clone and
 * GetHashCode work from Name alone.
 */
using System;
using System.Transactions;
using SDK.DomainServices;
using SDK.DomainServices.Projections;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation;

namespace ExportDocuments.DomainServices.Projections
{
	/// <summary>
	/// A Projected Domain Entity.
	/// </summary>
	/// <remarks>This class was automatically generated.</remarks>
	public class CostCentre : BaseProjectedDomainEntity<CostCentreIdentifier>
	{
		public CostCentre( IState state ) : base( state ) { }

		public override Type EntityType
		{
			get { return typeof( CostCentreEntity ); }
		}

		public string Name { get; set; }
		public string ShortReference { get; set; }

		/// <summary>
		/// The copy shares State and receives only Name, so its ShortReference is left null.
		/// </summary>
		public override object Clone()
		{
			return new CostCentre( State ) 
			{ 
				Name = Name, 
			};
		}

		#region Override; GetHashCode

		/// <summary>
		/// Two cost centres with equal names hash alike, whatever their ShortReference.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash( ref hash, Name );
			return hash;
		}

		#endregion
	}
}
