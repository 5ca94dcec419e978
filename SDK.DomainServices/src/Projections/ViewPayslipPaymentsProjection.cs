/*
 * Carries one payslip-payments record as a flat set of settable properties: a history reference,
 * department, tax code, an item count, and thirty numbered line slots. Each slot holds a
 * description, hours, rate, total, holiday amount and a flag. The constructor passes the IState to
 * the base class, and EntityType names the entity type paired with the projection. Clone and
 * GetHashCode both walk every property in the same order, so the three lists (the properties, the
 * Clone initializer and the Hash calls) must be kept in step.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using Interfaces;
    
    /// <summary>
    /// The projection is keyed by ViewPayslipPaymentsIdentifier through the generic base. It keeps
    /// no fields of its own beyond auto-properties, so its whole observable state is the property
    /// set below plus whatever the base holds.
    /// </summary>
    public class ViewPayslipPaymentsProjection : BaseProjectedDomainEntity<ViewPayslipPaymentsIdentifier> 
	{
        /// <summary>
        /// The constructor does nothing but forward the state to the base constructor. A new
        /// instance therefore starts with every string and nullable number null, NumItems null and
        /// every flag false, until a caller or an object initializer sets them.
        /// </summary>
        public ViewPayslipPaymentsProjection(IState state) : base(state) 
		{
        }

        /// <summary>
        /// Overrides the base member so that the type reported for this projection is
        /// ViewPayslipPaymentsEntity rather than the projection's own type. Keep it pointing at the
        /// entity that matches this property set if either side is renamed.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(ViewPayslipPaymentsEntity); }
        }
        
        /// <summary>
        /// Clone builds a copy member by member. Strings are immutable and the numbers and flags
        /// are value types, so after cloning, changing a property on either object does not show on
        /// the other. The only thing both objects still hold in common is the State reference
        /// handed to the constructor. A property added to the class but left out of this
        /// initializer comes back null or false on the clone.
        /// </summary>
        public override object Clone()
        {
            // The clone is constructed on this instance's State rather than a new one, so the copy
            // and the original are tied to the same state object. The initializer then overwrites
            // the defaults with the current values.
            return new ViewPayslipPaymentsProjection(this.State)
            {
				HistoryRef = HistoryRef,
				Department = Department,
				TaxCode = TaxCode,
				NumItems = NumItems,
				Desc1 = Desc1,
				Hours1 = Hours1,
				Rate1 = Rate1,
				Total1 = Total1,
				Holiday1 = Holiday1,
				BiKFlag1 = BiKFlag1,
				Desc2 = Desc2,
				Hours2 = Hours2,
				Rate2 = Rate2,
				Total2 = Total2,
				Holiday2 = Holiday2,
				BiKFlag2 = BiKFlag2,
				Desc3 = Desc3,
				Hours3 = Hours3,
				Rate3 = Rate3,
				Total3 = Total3,
				Holiday3 = Holiday3,
				BiKFlag3 = BiKFlag3,
				Desc4 = Desc4,
				Hours4 = Hours4,
				Rate4 = Rate4,
				Total4 = Total4,
				Holiday4 = Holiday4,
				BiKFlag4 = BiKFlag4,
				Desc5 = Desc5,
				Hours5 = Hours5,
				Rate5 = Rate5,
				Total5 = Total5,
				Holiday5 = Holiday5,
				BiKFlag5 = BiKFlag5,
				Desc6 = Desc6,
				Hours6 = Hours6,
				Rate6 = Rate6,
				Total6 = Total6,
				Holiday6 = Holiday6,
				BiKFlag6 = BiKFlag6,
				Desc7 = Desc7,
				Hours7 = Hours7,
				Rate7 = Rate7,
				Total7 = Total7,
				Holiday7 = Holiday7,
				BiKFlag7 = BiKFlag7,
				Desc8 = Desc8,
				Hours8 = Hours8,
				Rate8 = Rate8,
				Total8 = Total8,
				Holiday8 = Holiday8,
				BiKFlag8 = BiKFlag8,
				Desc9 = Desc9,
				Hours9 = Hours9,
				Rate9 = Rate9,
				Total9 = Total9,
				Holiday9 = Holiday9,
				BiKFlag9 = BiKFlag9,
				Desc10 = Desc10,
				Hours10 = Hours10,
				Rate10 = Rate10,
				Total10 = Total10,
				Holiday10 = Holiday10,
				BiKFlag10 = BiKFlag10,
				Desc11 = Desc11,
				Hours11 = Hours11,
				Rate11 = Rate11,
				Total11 = Total11,
				Holiday11 = Holiday11,
				BiKFlag11 = BiKFlag11,
				Desc12 = Desc12,
				Hours12 = Hours12,
				Rate12 = Rate12,
				Total12 = Total12,
				Holiday12 = Holiday12,
				BiKFlag12 = BiKFlag12,
				Desc13 = Desc13,
				Hours13 = Hours13,
				Rate13 = Rate13,
				Total13 = Total13,
				Holiday13 = Holiday13,
				BiKFlag13 = BiKFlag13,
				Desc14 = Desc14,
				Hours14 = Hours14,
				Rate14 = Rate14,
				Total14 = Total14,
				Holiday14 = Holiday14,
				BiKFlag14 = BiKFlag14,
				Desc15 = Desc15,
				Hours15 = Hours15,
				Rate15 = Rate15,
				Total15 = Total15,
				Holiday15 = Holiday15,
				BiKFlag15 = BiKFlag15,
				Desc16 = Desc16,
				Hours16 = Hours16,
				Rate16 = Rate16,
				Total16 = Total16,
				Holiday16 = Holiday16,
				BiKFlag16 = BiKFlag16,
				Desc17 = Desc17,
				Hours17 = Hours17,
				Rate17 = Rate17,
				Total17 = Total17,
				Holiday17 = Holiday17,
				BiKFlag17 = BiKFlag17,
				Desc18 = Desc18,
				Hours18 = Hours18,
				Rate18 = Rate18,
				Total18 = Total18,
				Holiday18 = Holiday18,
				BiKFlag18 = BiKFlag18,
				Desc19 = Desc19,
				Hours19 = Hours19,
				Rate19 = Rate19,
				Total19 = Total19,
				Holiday19 = Holiday19,
				BiKFlag19 = BiKFlag19,
				Desc20 = Desc20,
				Hours20 = Hours20,
				Rate20 = Rate20,
				Total20 = Total20,
				Holiday20 = Holiday20,
				BiKFlag20 = BiKFlag20,
				Desc21 = Desc21,
				Hours21 = Hours21,
				Rate21 = Rate21,
				Total21 = Total21,
				Holiday21 = Holiday21,
				BiKFlag21 = BiKFlag21,
				Desc22 = Desc22,
				Hours22 = Hours22,
				Rate22 = Rate22,
				Total22 = Total22,
				Holiday22 = Holiday22,
				BiKFlag22 = BiKFlag22,
				Desc23 = Desc23,
				Hours23 = Hours23,
				Rate23 = Rate23,
				Total23 = Total23,
				Holiday23 = Holiday23,
				BiKFlag23 = BiKFlag23,
				Desc24 = Desc24,
				Hours24 = Hours24,
				Rate24 = Rate24,
				Total24 = Total24,
				Holiday24 = Holiday24,
				BiKFlag24 = BiKFlag24,
				Desc25 = Desc25,
				Hours25 = Hours25,
				Rate25 = Rate25,
				Total25 = Total25,
				Holiday25 = Holiday25,
				BiKFlag25 = BiKFlag25,
				Desc26 = Desc26,
				Hours26 = Hours26,
				Rate26 = Rate26,
				Total26 = Total26,
				Holiday26 = Holiday26,
				BiKFlag26 = BiKFlag26,
				Desc27 = Desc27,
				Hours27 = Hours27,
				Rate27 = Rate27,
				Total27 = Total27,
				Holiday27 = Holiday27,
				BiKFlag27 = BiKFlag27,
				Desc28 = Desc28,
				Hours28 = Hours28,
				Rate28 = Rate28,
				Total28 = Total28,
				Holiday28 = Holiday28,
				BiKFlag28 = BiKFlag28,
				Desc29 = Desc29,
				Hours29 = Hours29,
				Rate29 = Rate29,
				Total29 = Total29,
				Holiday29 = Holiday29,
				BiKFlag29 = BiKFlag29,
				Desc30 = Desc30,
				Hours30 = Hours30,
				Rate30 = Rate30,
				Total30 = Total30,
				Holiday30 = Holiday30,
				BiKFlag30 = BiKFlag30
			};

        }

		/// <summary>
		/// The hash is built by folding every property, header fields first and then slots 1 to 30
		/// in order, into one running int. Each Hash call receives hash by reference and leaves its
		/// updated value there for the next call. Two projections with the same values in every
		/// property go through identical calls and so get the same result. A property missing from
		/// this list has no effect on the hash.
		/// </summary>
		public override int GetHashCode()
        {
            // The fold starts from the fixed seed 37, so an instance whose properties are all at
            // their defaults still goes through all 184 calls starting from 37 rather than from
            // zero.
            var hash = 37;
			// The four header values are folded before any slot, and in the same order Clone
			// copies them.
			Hash(ref hash, HistoryRef);
			Hash(ref hash, Department);
			Hash(ref hash, TaxCode);
			Hash(ref hash, NumItems);
			// Slot 1's six values enter the hash in the order description, hours, rate, total,
			// holiday, flag, and every later slot repeats that pattern.
			Hash(ref hash, Desc1);
			Hash(ref hash, Hours1);
			Hash(ref hash, Rate1);
			Hash(ref hash, Total1);
			Hash(ref hash, Holiday1);
			Hash(ref hash, BiKFlag1);
			Hash(ref hash, Desc2);
			Hash(ref hash, Hours2);
			Hash(ref hash, Rate2);
			Hash(ref hash, Total2);
			Hash(ref hash, Holiday2);
			Hash(ref hash, BiKFlag2);
			Hash(ref hash, Desc3);
			Hash(ref hash, Hours3);
			Hash(ref hash, Rate3);
			Hash(ref hash, Total3);
			Hash(ref hash, Holiday3);
			Hash(ref hash, BiKFlag3);
			Hash(ref hash, Desc4);
			Hash(ref hash, Hours4);
			Hash(ref hash, Rate4);
			Hash(ref hash, Total4);
			Hash(ref hash, Holiday4);
			Hash(ref hash, BiKFlag4);
			Hash(ref hash, Desc5);
			Hash(ref hash, Hours5);
			Hash(ref hash, Rate5);
			Hash(ref hash, Total5);
			Hash(ref hash, Holiday5);
			Hash(ref hash, BiKFlag5);
			Hash(ref hash, Desc6);
			Hash(ref hash, Hours6);
			Hash(ref hash, Rate6);
			Hash(ref hash, Total6);
			Hash(ref hash, Holiday6);
			Hash(ref hash, BiKFlag6);
			Hash(ref hash, Desc7);
			Hash(ref hash, Hours7);
			Hash(ref hash, Rate7);
			Hash(ref hash, Total7);
			Hash(ref hash, Holiday7);
			Hash(ref hash, BiKFlag7);
			Hash(ref hash, Desc8);
			Hash(ref hash, Hours8);
			Hash(ref hash, Rate8);
			Hash(ref hash, Total8);
			Hash(ref hash, Holiday8);
			Hash(ref hash, BiKFlag8);
			Hash(ref hash, Desc9);
			Hash(ref hash, Hours9);
			Hash(ref hash, Rate9);
			Hash(ref hash, Total9);
			Hash(ref hash, Holiday9);
			Hash(ref hash, BiKFlag9);
			Hash(ref hash, Desc10);
			Hash(ref hash, Hours10);
			Hash(ref hash, Rate10);
			Hash(ref hash, Total10);
			Hash(ref hash, Holiday10);
			Hash(ref hash, BiKFlag10);
			Hash(ref hash, Desc11);
			Hash(ref hash, Hours11);
			Hash(ref hash, Rate11);
			Hash(ref hash, Total11);
			Hash(ref hash, Holiday11);
			Hash(ref hash, BiKFlag11);
			Hash(ref hash, Desc12);
			Hash(ref hash, Hours12);
			Hash(ref hash, Rate12);
			Hash(ref hash, Total12);
			Hash(ref hash, Holiday12);
			Hash(ref hash, BiKFlag12);
			Hash(ref hash, Desc13);
			Hash(ref hash, Hours13);
			Hash(ref hash, Rate13);
			Hash(ref hash, Total13);
			Hash(ref hash, Holiday13);
			Hash(ref hash, BiKFlag13);
			Hash(ref hash, Desc14);
			Hash(ref hash, Hours14);
			Hash(ref hash, Rate14);
			Hash(ref hash, Total14);
			Hash(ref hash, Holiday14);
			Hash(ref hash, BiKFlag14);
			Hash(ref hash, Desc15);
			Hash(ref hash, Hours15);
			Hash(ref hash, Rate15);
			Hash(ref hash, Total15);
			Hash(ref hash, Holiday15);
			Hash(ref hash, BiKFlag15);
			Hash(ref hash, Desc16);
			Hash(ref hash, Hours16);
			Hash(ref hash, Rate16);
			Hash(ref hash, Total16);
			Hash(ref hash, Holiday16);
			Hash(ref hash, BiKFlag16);
			Hash(ref hash, Desc17);
			Hash(ref hash, Hours17);
			Hash(ref hash, Rate17);
			Hash(ref hash, Total17);
			Hash(ref hash, Holiday17);
			Hash(ref hash, BiKFlag17);
			Hash(ref hash, Desc18);
			Hash(ref hash, Hours18);
			Hash(ref hash, Rate18);
			Hash(ref hash, Total18);
			Hash(ref hash, Holiday18);
			Hash(ref hash, BiKFlag18);
			Hash(ref hash, Desc19);
			Hash(ref hash, Hours19);
			Hash(ref hash, Rate19);
			Hash(ref hash, Total19);
			Hash(ref hash, Holiday19);
			Hash(ref hash, BiKFlag19);
			Hash(ref hash, Desc20);
			Hash(ref hash, Hours20);
			Hash(ref hash, Rate20);
			Hash(ref hash, Total20);
			Hash(ref hash, Holiday20);
			Hash(ref hash, BiKFlag20);
			Hash(ref hash, Desc21);
			Hash(ref hash, Hours21);
			Hash(ref hash, Rate21);
			Hash(ref hash, Total21);
			Hash(ref hash, Holiday21);
			Hash(ref hash, BiKFlag21);
			Hash(ref hash, Desc22);
			Hash(ref hash, Hours22);
			Hash(ref hash, Rate22);
			Hash(ref hash, Total22);
			Hash(ref hash, Holiday22);
			Hash(ref hash, BiKFlag22);
			Hash(ref hash, Desc23);
			Hash(ref hash, Hours23);
			Hash(ref hash, Rate23);
			Hash(ref hash, Total23);
			Hash(ref hash, Holiday23);
			Hash(ref hash, BiKFlag23);
			Hash(ref hash, Desc24);
			Hash(ref hash, Hours24);
			Hash(ref hash, Rate24);
			Hash(ref hash, Total24);
			Hash(ref hash, Holiday24);
			Hash(ref hash, BiKFlag24);
			Hash(ref hash, Desc25);
			Hash(ref hash, Hours25);
			Hash(ref hash, Rate25);
			Hash(ref hash, Total25);
			Hash(ref hash, Holiday25);
			Hash(ref hash, BiKFlag25);
			Hash(ref hash, Desc26);
			Hash(ref hash, Hours26);
			Hash(ref hash, Rate26);
			Hash(ref hash, Total26);
			Hash(ref hash, Holiday26);
			Hash(ref hash, BiKFlag26);
			Hash(ref hash, Desc27);
			Hash(ref hash, Hours27);
			Hash(ref hash, Rate27);
			Hash(ref hash, Total27);
			Hash(ref hash, Holiday27);
			Hash(ref hash, BiKFlag27);
			Hash(ref hash, Desc28);
			Hash(ref hash, Hours28);
			Hash(ref hash, Rate28);
			Hash(ref hash, Total28);
			Hash(ref hash, Holiday28);
			Hash(ref hash, BiKFlag28);
			Hash(ref hash, Desc29);
			Hash(ref hash, Hours29);
			Hash(ref hash, Rate29);
			Hash(ref hash, Total29);
			Hash(ref hash, Holiday29);
			Hash(ref hash, BiKFlag29);
			// Slot 30 is the last group folded, so its values are the final inputs to the running
			// hash before it is returned.
			Hash(ref hash, Desc30);
			Hash(ref hash, Hours30);
			Hash(ref hash, Rate30);
			Hash(ref hash, Total30);
			Hash(ref hash, Holiday30);
			Hash(ref hash, BiKFlag30);

			// The returned value is whatever the last Hash call left in the variable; nothing
			// further is mixed in after the slot fields.
			return hash;
        }

        /// <summary>
        /// Stored as a plain string. Null is a possible value because nothing here sets or checks
        /// it, and Clone and GetHashCode pass it through unchanged.
        /// </summary>
        public virtual string HistoryRef
        { get;  set; }

        /// <summary>
        /// Free-form string with no validation in this class. It is copied by Clone and folded into
        /// the hash like the other header fields.
        /// </summary>
        public virtual string Department
        { get;  set; }

        /// <summary>
        /// Held as text, not parsed or checked here. Any format rules for it live outside this
        /// projection.
        /// </summary>
        public virtual string TaxCode
        { get;  set; }

        /// <summary>
        /// Nullable short, so it can hold null or a value from -32768 to 32767. Nothing in this
        /// class ties it to the thirty slots, counts filled slots, or stops it from exceeding 30.
        /// </summary>
        public virtual short? NumItems
        { get;  set; }

        /// <summary>
        /// Slot 1 begins here, and slots 2 to 30 repeat the same six-property shape with the number
        /// suffix changed. Desc is a nullable string; an empty slot is not marked by any separate
        /// property, only by its values.
        /// </summary>
        public virtual string Desc1
        { get;  set; }

        /// <summary>
        /// Hours, rate, total and holiday in every slot are double?, so null (not set) stays
        /// distinct from 0.0 and survives Clone unchanged.
        /// </summary>
        public virtual double? Hours1
        { get;  set; }

        /// <summary>
        /// The rate is stored as given, and no rounding or range check is applied here.
        /// </summary>
        public virtual double? Rate1
        { get;  set; }

        /// <summary>
        /// Total1 is stored independently and is never derived from Hours1 and Rate1 in this class.
        /// For example, with Hours1 = 10 and Rate1 = 2.5, Total1 stays null, or whatever was
        /// assigned, rather than becoming 25 unless a caller sets it.
        /// </summary>
        public virtual double? Total1
        { get;  set; }

        /// <summary>
        /// Like the other slot amounts, Holiday1 is a nullable double with no link to the hours,
        /// rate or total of the same slot.
        /// </summary>
        public virtual double? Holiday1
        { get;  set; }

        /// <summary>
        /// Unlike the other slot values, the flag is a non-nullable bool. An unset flag reads as
        /// false and cannot be told apart from one explicitly set to false, in Clone or in the
        /// hash.
        /// </summary>
        public virtual bool BiKFlag1
        { get;  set; }

        /// <summary>
        /// Slot 2 repeats slot 1's layout. Values in different slots are separate properties, so
        /// Clone and GetHashCode must list each one by name.
        /// </summary>
        public virtual string Desc2
        { get;  set; }

        public virtual double? Hours2
        { get;  set; }

        public virtual double? Rate2
        { get;  set; }

        public virtual double? Total2
        { get;  set; }

        public virtual double? Holiday2
        { get;  set; }

        public virtual bool BiKFlag2
        { get;  set; }

        public virtual string Desc3
        { get;  set; }

        public virtual double? Hours3
        { get;  set; }

        public virtual double? Rate3
        { get;  set; }

        public virtual double? Total3
        { get;  set; }

        public virtual double? Holiday3
        { get;  set; }

        public virtual bool BiKFlag3
        { get;  set; }

        public virtual string Desc4
        { get;  set; }

        public virtual double? Hours4
        { get;  set; }

        public virtual double? Rate4
        { get;  set; }

        public virtual double? Total4
        { get;  set; }

        public virtual double? Holiday4
        { get;  set; }

        public virtual bool BiKFlag4
        { get;  set; }

        public virtual string Desc5
        { get;  set; }

        public virtual double? Hours5
        { get;  set; }

        public virtual double? Rate5
        { get;  set; }

        public virtual double? Total5
        { get;  set; }

        public virtual double? Holiday5
        { get;  set; }

        public virtual bool BiKFlag5
        { get;  set; }

        public virtual string Desc6
        { get;  set; }

        public virtual double? Hours6
        { get;  set; }

        public virtual double? Rate6
        { get;  set; }

        public virtual double? Total6
        { get;  set; }

        public virtual double? Holiday6
        { get;  set; }

        public virtual bool BiKFlag6
        { get;  set; }

        public virtual string Desc7
        { get;  set; }

        public virtual double? Hours7
        { get;  set; }

        public virtual double? Rate7
        { get;  set; }

        public virtual double? Total7
        { get;  set; }

        public virtual double? Holiday7
        { get;  set; }

        public virtual bool BiKFlag7
        { get;  set; }

        public virtual string Desc8
        { get;  set; }

        public virtual double? Hours8
        { get;  set; }

        public virtual double? Rate8
        { get;  set; }

        public virtual double? Total8
        { get;  set; }

        public virtual double? Holiday8
        { get;  set; }

        public virtual bool BiKFlag8
        { get;  set; }

        public virtual string Desc9
        { get;  set; }

        public virtual double? Hours9
        { get;  set; }

        public virtual double? Rate9
        { get;  set; }

        public virtual double? Total9
        { get;  set; }

        public virtual double? Holiday9
        { get;  set; }

        public virtual bool BiKFlag9
        { get;  set; }

        /// <summary>
        /// Slot 10 follows the same layout. Renaming or retyping one slot's property means editing
        /// the Clone initializer and the GetHashCode list at the matching position too.
        /// </summary>
        public virtual string Desc10
        { get;  set; }

        public virtual double? Hours10
        { get;  set; }

        public virtual double? Rate10
        { get;  set; }

        public virtual double? Total10
        { get;  set; }

        public virtual double? Holiday10
        { get;  set; }

        public virtual bool BiKFlag10
        { get;  set; }

        public virtual string Desc11
        { get;  set; }

        public virtual double? Hours11
        { get;  set; }

        public virtual double? Rate11
        { get;  set; }

        public virtual double? Total11
        { get;  set; }

        public virtual double? Holiday11
        { get;  set; }

        public virtual bool BiKFlag11
        { get;  set; }

        public virtual string Desc12
        { get;  set; }

        public virtual double? Hours12
        { get;  set; }

        public virtual double? Rate12
        { get;  set; }

        public virtual double? Total12
        { get;  set; }

        public virtual double? Holiday12
        { get;  set; }

        public virtual bool BiKFlag12
        { get;  set; }

        public virtual string Desc13
        { get;  set; }

        public virtual double? Hours13
        { get;  set; }

        public virtual double? Rate13
        { get;  set; }

        public virtual double? Total13
        { get;  set; }

        public virtual double? Holiday13
        { get;  set; }

        public virtual bool BiKFlag13
        { get;  set; }

        public virtual string Desc14
        { get;  set; }

        public virtual double? Hours14
        { get;  set; }

        public virtual double? Rate14
        { get;  set; }

        public virtual double? Total14
        { get;  set; }

        public virtual double? Holiday14
        { get;  set; }

        public virtual bool BiKFlag14
        { get;  set; }

        public virtual string Desc15
        { get;  set; }

        public virtual double? Hours15
        { get;  set; }

        public virtual double? Rate15
        { get;  set; }

        public virtual double? Total15
        { get;  set; }

        public virtual double? Holiday15
        { get;  set; }

        public virtual bool BiKFlag15
        { get;  set; }

        public virtual string Desc16
        { get;  set; }

        public virtual double? Hours16
        { get;  set; }

        public virtual double? Rate16
        { get;  set; }

        public virtual double? Total16
        { get;  set; }

        public virtual double? Holiday16
        { get;  set; }

        public virtual bool BiKFlag16
        { get;  set; }

        public virtual string Desc17
        { get;  set; }

        public virtual double? Hours17
        { get;  set; }

        public virtual double? Rate17
        { get;  set; }

        public virtual double? Total17
        { get;  set; }

        public virtual double? Holiday17
        { get;  set; }

        public virtual bool BiKFlag17
        { get;  set; }

        public virtual string Desc18
        { get;  set; }

        public virtual double? Hours18
        { get;  set; }

        public virtual double? Rate18
        { get;  set; }

        public virtual double? Total18
        { get;  set; }

        public virtual double? Holiday18
        { get;  set; }

        public virtual bool BiKFlag18
        { get;  set; }

        public virtual string Desc19
        { get;  set; }

        public virtual double? Hours19
        { get;  set; }

        public virtual double? Rate19
        { get;  set; }

        public virtual double? Total19
        { get;  set; }

        public virtual double? Holiday19
        { get;  set; }

        public virtual bool BiKFlag19
        { get;  set; }

        /// <summary>
        /// Slot 20 uses the same six properties and defaults as every other slot.
        /// </summary>
        public virtual string Desc20
        { get;  set; }

        public virtual double? Hours20
        { get;  set; }

        public virtual double? Rate20
        { get;  set; }

        public virtual double? Total20
        { get;  set; }

        public virtual double? Holiday20
        { get;  set; }

        public virtual bool BiKFlag20
        { get;  set; }

        public virtual string Desc21
        { get;  set; }

        public virtual double? Hours21
        { get;  set; }

        public virtual double? Rate21
        { get;  set; }

        public virtual double? Total21
        { get;  set; }

        public virtual double? Holiday21
        { get;  set; }

        public virtual bool BiKFlag21
        { get;  set; }

        public virtual string Desc22
        { get;  set; }

        public virtual double? Hours22
        { get;  set; }

        public virtual double? Rate22
        { get;  set; }

        public virtual double? Total22
        { get;  set; }

        public virtual double? Holiday22
        { get;  set; }

        public virtual bool BiKFlag22
        { get;  set; }

        public virtual string Desc23
        { get;  set; }

        public virtual double? Hours23
        { get;  set; }

        public virtual double? Rate23
        { get;  set; }

        public virtual double? Total23
        { get;  set; }

        public virtual double? Holiday23
        { get;  set; }

        public virtual bool BiKFlag23
        { get;  set; }

        public virtual string Desc24
        { get;  set; }

        public virtual double? Hours24
        { get;  set; }

        public virtual double? Rate24
        { get;  set; }

        public virtual double? Total24
        { get;  set; }

        public virtual double? Holiday24
        { get;  set; }

        public virtual bool BiKFlag24
        { get;  set; }

        public virtual string Desc25
        { get;  set; }

        public virtual double? Hours25
        { get;  set; }

        public virtual double? Rate25
        { get;  set; }

        public virtual double? Total25
        { get;  set; }

        public virtual double? Holiday25
        { get;  set; }

        public virtual bool BiKFlag25
        { get;  set; }

        public virtual string Desc26
        { get;  set; }

        public virtual double? Hours26
        { get;  set; }

        public virtual double? Rate26
        { get;  set; }

        public virtual double? Total26
        { get;  set; }

        public virtual double? Holiday26
        { get;  set; }

        public virtual bool BiKFlag26
        { get;  set; }

        public virtual string Desc27
        { get;  set; }

        public virtual double? Hours27
        { get;  set; }

        public virtual double? Rate27
        { get;  set; }

        public virtual double? Total27
        { get;  set; }

        public virtual double? Holiday27
        { get;  set; }

        public virtual bool BiKFlag27
        { get;  set; }

        public virtual string Desc28
        { get;  set; }

        public virtual double? Hours28
        { get;  set; }

        public virtual double? Rate28
        { get;  set; }

        public virtual double? Total28
        { get;  set; }

        public virtual double? Holiday28
        { get;  set; }

        public virtual bool BiKFlag28
        { get;  set; }

        public virtual string Desc29
        { get;  set; }

        public virtual double? Hours29
        { get;  set; }

        public virtual double? Rate29
        { get;  set; }

        public virtual double? Total29
        { get;  set; }

        public virtual double? Holiday29
        { get;  set; }

        public virtual bool BiKFlag29
        { get;  set; }

        /// <summary>
        /// Slot 30 is the last slot. The class has no member beyond it, so a thirty-first line has
        /// nowhere to go without adding properties here and matching entries in Clone and
        /// GetHashCode.
        /// </summary>
        public virtual string Desc30
        { get;  set; }

        public virtual double? Hours30
        { get;  set; }

        public virtual double? Rate30
        { get;  set; }

        public virtual double? Total30
        { get;  set; }

        /// <summary>
        /// Nullable like the other slot amounts; null here means the value was never set.
        /// </summary>
        public virtual double? Holiday30
        { get;  set; }

        /// <summary>
        /// The final property of the class, which also defaults to false. It is the last value
        /// copied by Clone and the last one hashed.
        /// </summary>
        public virtual bool BiKFlag30
        { get;  set; }
    }
}
