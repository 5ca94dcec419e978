namespace SDK.DomainServices.Projections {

	/// <summary>
	/// Heading of the year-end tax and national insurance record. It holds the current tax code and
	/// four earlier ones, each paired with a short value in DatePrev1 to DatePrev4. It also holds
	/// four start date, stop date and daily rate groups numbered 1 to 4.
	/// </summary>
	public class ViewP11HeadingProjection : BaseProjectedDomainEntity<ViewP11HeadingIdentifier> {

		/// <summary>
		/// The state is passed to the base class unchanged. Clone reuses the same object.
		/// </summary>
		public ViewP11HeadingProjection(Interfaces.IState state)
			: base(state) {
		}

		/// <summary>
		/// The entity type this heading view maps to. It must match the entity class for lookups
		/// that start from the view.
		/// </summary>
		public override System.Type EntityType {
			get {
				return typeof(ViewP11HeadingEntity);
			}
		}

		/// <summary>
		/// Copies all properties onto a new heading that shares this heading's state. The numbered
		/// groups (Prev1 to Prev4, and 1 to 4 for the start date, stop date and daily rate) are
		/// each copied field by field. A new numbered slot needs a line here and in GetHashCode.
		/// </summary>
		public override object Clone() {
			return new ViewP11HeadingProjection(this.State) { 
				TaxCodeCurrent = this.TaxCodeCurrent,
				TaxCodePrev1 = this.TaxCodePrev1,
				TaxCodePrev2 = this.TaxCodePrev2,
				TaxCodePrev3 = this.TaxCodePrev3,
				TaxCodePrev4 = this.TaxCodePrev4,
				DatePrev1 = this.DatePrev1,
				DatePrev2 = this.DatePrev2,
				DatePrev3 = this.DatePrev3,
				DatePrev4 = this.DatePrev4,
				YearEnd = this.YearEnd,
				TCStartDate1 = this.TCStartDate1,
				TCStartDate2 = this.TCStartDate2,
				TCStartDate3 = this.TCStartDate3,
				TCStartDate4 = this.TCStartDate4,
				TCDailyRate1 = this.TCDailyRate1,
				TCDailyRate2 = this.TCDailyRate2,
				TCDailyRate3 = this.TCDailyRate3,
				TCDailyRate4 = this.TCDailyRate4,
				TCStopDate1 = this.TCStopDate1,
				TCStopDate2 = this.TCStopDate2,
				TCStopDate3 = this.TCStopDate3,
				TCStopDate4 = this.TCStopDate4
			};
		}

		/// <summary>
		/// Folds every property into one hash from the seed 37, in declaration order. The numbered
		/// slots are hashed by position. Two headings with the same tax codes held in different
		/// slots hash differently.
		/// </summary>
		public override int GetHashCode() {
			int hash = 37;
			// All properties are settable. Changing one after the heading is placed in a hashed
			// collection changes the hash it was stored under.
			Entity.Hash(ref hash, TaxCodeCurrent);
			Entity.Hash(ref hash, TaxCodePrev1);
			Entity.Hash(ref hash, TaxCodePrev2);
			Entity.Hash(ref hash, TaxCodePrev3);
			Entity.Hash(ref hash, TaxCodePrev4);
			// DatePrev1 to DatePrev4 and YearEnd are short values, not DateTime. They are hashed
			// as numbers.
			Entity.Hash(ref hash, DatePrev1);
			Entity.Hash(ref hash, DatePrev2);
			Entity.Hash(ref hash, DatePrev3);
			Entity.Hash(ref hash, DatePrev4);
			Entity.Hash(ref hash, YearEnd);
			Entity.Hash(ref hash, TCStartDate1);
			Entity.Hash(ref hash, TCStartDate2);
			Entity.Hash(ref hash, TCStartDate3);
			Entity.Hash(ref hash, TCStartDate4);
			Entity.Hash(ref hash, TCDailyRate1);
			Entity.Hash(ref hash, TCDailyRate2);
			Entity.Hash(ref hash, TCDailyRate3);
			Entity.Hash(ref hash, TCDailyRate4);
			Entity.Hash(ref hash, TCStopDate1);
			Entity.Hash(ref hash, TCStopDate2);
			Entity.Hash(ref hash, TCStopDate3);
			Entity.Hash(ref hash, TCStopDate4);
			return hash;
		}

		/// <summary>
		///   Gets or sets TaxCodeCurrent.
		/// </summary>
		public virtual string TaxCodeCurrent { get; set; }

		/// <summary>
		///   Gets or sets TaxCodePrev1.
		/// </summary>
		public virtual string TaxCodePrev1 { get; set; }

		/// <summary>
		///   Gets or sets TaxCodePrev2.
		/// </summary>
		public virtual string TaxCodePrev2 { get; set; }

		/// <summary>
		///   Gets or sets TaxCodePrev3.
		/// </summary>
		public virtual string TaxCodePrev3 { get; set; }

		/// <summary>
		///   Gets or sets TaxCodePrev4.
		/// </summary>
		public virtual string TaxCodePrev4 { get; set; }

		/// <summary>
		///   Gets or sets DatePrev1.
		/// </summary>
		public virtual short? DatePrev1 { get; set; }

		/// <summary>
		///   Gets or sets DatePrev2.
		/// </summary>
		public virtual short? DatePrev2 { get; set; }

		/// <summary>
		///   Gets or sets DatePrev3.
		/// </summary>
		public virtual short? DatePrev3 { get; set; }

		/// <summary>
		///   Gets or sets DatePrev4.
		/// </summary>
		public virtual short? DatePrev4 { get; set; }

		/// <summary>
		///   Gets or sets YearEnd.
		/// </summary>
		public virtual short? YearEnd { get; set; }

		/// <summary>
		///   Gets or sets TCStartDate1.
		/// </summary>
		public virtual System.DateTime? TCStartDate1 { get; set; }

		/// <summary>
		///   Gets or sets TCStartDate2.
		/// </summary>
		public virtual System.DateTime? TCStartDate2 { get; set; }

		/// <summary>
		///   Gets or sets TCStartDate3.
		/// </summary>
		public virtual System.DateTime? TCStartDate3 { get; set; }

		/// <summary>
		///   Gets or sets TCStartDate4.
		/// </summary>
		public virtual System.DateTime? TCStartDate4 { get; set; }

		/// <summary>
		///   Gets or sets TCDailyRate1.
		/// </summary>
		public virtual double? TCDailyRate1 { get; set; }

		/// <summary>
		///   Gets or sets TCDailyRate2.
		/// </summary>
		public virtual double? TCDailyRate2 { get; set; }

		/// <summary>
		///   Gets or sets TCDailyRate3.
		/// </summary>
		public virtual double? TCDailyRate3 { get; set; }

		/// <summary>
		///   Gets or sets TCDailyRate4.
		/// </summary>
		public virtual double? TCDailyRate4 { get; set; }

		/// <summary>
		///   Gets or sets TCStopDate1.
		/// </summary>
		public virtual System.DateTime? TCStopDate1 { get; set; }

		/// <summary>
		///   Gets or sets TCStopDate2.
		/// </summary>
		public virtual System.DateTime? TCStopDate2 { get; set; }

		/// <summary>
		///   Gets or sets TCStopDate3.
		/// </summary>
		public virtual System.DateTime? TCStopDate3 { get; set; }

		/// <summary>
		///   Gets or sets TCStopDate4.
		/// </summary>
		public virtual System.DateTime? TCStopDate4 { get; set; }
	}
}
