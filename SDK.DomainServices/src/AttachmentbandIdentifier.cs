/*
 * Holds the four-part key of an attachment band row: AttachReference, PayPeriod, EffectiveFrom and
 * AttachEarningsTo. Equals compares exactly those four, GetHashCode folds them through Entity.Hash
 * in the same order, and Clone copies them.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class AttachmentBandIdentifier : IParentIdentifier
	{
		#region IIdentifier Members

		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }

		#endregion

		#region IAutoNumberIdentifier Members

		/// <summary>
		/// Always -1, and assignments are discarded.
		/// </summary>
		public int AutoNumber
		{
			get { return -1; }
			set { }
		}

		#endregion

		#region Public properties

		[AccessColumnSource("AttachReference")]
		public int AttachReference
		{
			get;
			set;
		}

		/// <summary>
		/// A byte, so PayPeriod ranges from 0 to 255.
		/// </summary>
		[AccessColumnSource("PayPeriod")]
		public byte PayPeriod
		{
			get;
			set;
		}

		[AccessColumnSource("EffectiveFrom")]
		public DateTime EffectiveFrom
		{
			get;
			set;
		}

		[AccessColumnSource("AttachEarningsTo")]
		public double AttachEarningsTo
		{
			get;
			set;
		}

		#endregion

		public virtual object Clone()
		{
			return new AttachmentBandIdentifier
			{

				AttachReference = this.AttachReference,
				PayPeriod = this.PayPeriod,
				EffectiveFrom = this.EffectiveFrom,
				AttachEarningsTo = this.AttachEarningsTo,

			};
		}


		public override int GetHashCode()
		{
			int hash = 37;

			Entity.Hash(ref hash, this.AttachReference);
			Entity.Hash(ref hash, this.PayPeriod);
			Entity.Hash(ref hash, this.EffectiveFrom);
			Entity.Hash(ref hash, this.AttachEarningsTo);

			return hash;
		}

		private int Hash(object obj)
		{
			if (obj == null)
				return 0;

			return obj.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			var reference = obj as AttachmentBandIdentifier;

			if ((object)reference == null)
				return false;

			if (this.AttachReference != reference.AttachReference) return false;
			if (this.PayPeriod != reference.PayPeriod) return false;
			// DateTime equality compares ticks only, so two dates with the same ticks but a
			// different Kind are equal.
			if (this.EffectiveFrom != reference.EffectiveFrom) return false;
			// With double != a NaN bound never equals anything, not even a copy of itself, while
			// 0.0 and -0.0 compare equal.
			if (this.AttachEarningsTo != reference.AttachEarningsTo) return false;

			return true;
		}

	}
}
