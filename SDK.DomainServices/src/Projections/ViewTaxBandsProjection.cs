/*
 * Holds one tax band row: band limits, band value and percentage, BRBandFlag, validity dates, a
 * sequence number and four booleans for England, Wales, Scotland and Northern Ireland, projected
 * as ViewTaxBandsEntity. Clone and GetHashCode cover the same thirteen properties in the same
 * order, so a new property needs an entry in both.
 */
using SDK.DomainServices.Interfaces;
using System;

namespace SDK.DomainServices.Projections
{
	public class ViewTaxBandsProjection : BaseProjectedDomainEntity<ViewTaxBandsIdentifier>
	{
		public ViewTaxBandsProjection(IState state)
			: base(state)
		{
		}

		public override Type EntityType
		{
			get
			{
				return typeof(ViewTaxBandsEntity);
			}
		}

		public override object Clone()
		{
			return new ViewTaxBandsProjection(State)
			{
				TaxBandReference = TaxBandReference,
				BandFrom = BandFrom,
				BandTo = BandTo,
				TaxBand = TaxBand,
				Perc = Perc,
				BRBandFlag = BRBandFlag,
				EndOfTaxYear = EndOfTaxYear,
				ValidFrom = ValidFrom,
				SequenceID = SequenceID,
				England = England,
				Wales = Wales,
				Scotland = Scotland,
				NorthernIreland = NorthernIreland
			};
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
			Hash(ref   hashCode,TaxBandReference);
			Hash(ref   hashCode,BandFrom);
			Hash(ref   hashCode,BandTo);
			Hash(ref   hashCode,TaxBand);
			Hash(ref   hashCode,Perc);
			Hash(ref   hashCode,BRBandFlag);
			Hash(ref   hashCode,EndOfTaxYear);
			Hash(ref   hashCode,ValidFrom);
			Hash(ref   hashCode,SequenceID);
			Hash(ref   hashCode,England);
			Hash(ref   hashCode,Wales);
			Hash(ref   hashCode,Scotland);
			Hash(ref   hashCode,NorthernIreland);
			return hashCode;
		}

		/// <summary>
		/// A non-nullable short, so it holds -32768 to 32767 and reads 0 when never assigned.
		/// </summary>
		public virtual  short TaxBandReference
		{
			get;
			set;
		}

		/// <summary>
		/// Both limits are nullable, so a band can lack a lower or an upper bound; nothing here
		/// checks that BandFrom is below BandTo.
		/// </summary>
		public virtual  double? BandFrom
		{
			get;
			set;
		}

		public virtual  double? BandTo
		{
			get;
			set;
		}

		/// <summary>
		/// TaxBand and Perc are non-nullable doubles, so an unset row reads 0.0 and cannot be told
		/// apart from a stored zero.
		/// </summary>
		public virtual  double TaxBand 
		{
			get;
			set;
		}

		public virtual  double  Perc  
		{
			get;
			set;
		}

		public virtual  int? BRBandFlag
		{
			get;
			set;
		}

		/// <summary>
		/// Non-nullable, so an unassigned row carries DateTime.MinValue, while ValidFrom below can
		/// be null.
		/// </summary>
		public virtual  DateTime EndOfTaxYear
		{
			get;
			set;
		}

		public virtual  DateTime? ValidFrom
		{
			get;
			set;
		}

		public virtual  int? SequenceID
		{
			get;
			set;
		}
		
		/// <summary>
		/// The four region flags are independent bools defaulting to false; nothing prevents a row
		/// marked for none or all of them.
		/// </summary>
		public virtual  bool England
		{
			get;
			set;
		}

		public virtual  bool Wales
		{
			get;
			set;
		}

		public virtual  bool Scotland
		{
			get;
			set;
		}

		public virtual  bool NorthernIreland
		{
			get;
			set;
		}
	}
}
