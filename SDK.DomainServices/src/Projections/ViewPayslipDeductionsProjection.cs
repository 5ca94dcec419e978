/*
 * Holds a flat, fixed-width record on a base projected-entity class keyed by
 * ViewPayslipDeductionsIdentifier: a short count, a string reference, and thirty slots of one
 * description string plus four nullable doubles. The constructor hands the IState to the base.
 * Clone builds a new instance around that same state object and copies every property across.
 * GetHashCode starts from 37 and passes each of the 152 properties, in declaration order, to the
 * inherited Hash helper by reference. EntityType names ViewPayslipDeductionsEntity rather than
 * this class, and the property list, Clone and GetHashCode must be edited together by hand.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Apart from the constructor, every member here is an override or a virtual auto-property, so
	/// a subclass can replace any of them.
	/// </summary>
	public class ViewPayslipDeductionsProjection: BaseProjectedDomainEntity<ViewPayslipDeductionsIdentifier>
	{
		/// <summary>
		/// The constructor does no work of its own; the IState goes straight to the base, and Clone
		/// later reads it back through State, so a copy is bound to the same state object rather
		/// than a new one.
		/// </summary>
		public ViewPayslipDeductionsProjection(IState state): base(state)
		{
		}

		/// <summary>
		/// This override names ViewPayslipDeductionsEntity, not ViewPayslipDeductionsProjection, so
		/// any code that relies on EntityType treats an instance as that entity type.
		/// </summary>
		public override System.Type EntityType
		{
			// The typeof expression fixes the type at compile time, so this getter yields the same
			// Type object on every call and for every instance.
			get { return typeof(ViewPayslipDeductionsEntity); }
		}

        /// <summary>
        /// The declared return type is object, so callers must cast the result back to
        /// ViewPayslipDeductionsProjection to reach its properties.
        /// </summary>
        public override object Clone()
        {
            // The object initializer runs the constructor first with the shared State, then
            // assigns each of the 152 properties. Strings are copied as references, which is
            // harmless since strings cannot change in place; the nullable doubles and the Int16
            // are copied as values, so editing the copy never alters the original. A property
            // added to the class but left out of this list comes out null on the clone.
            return new ViewPayslipDeductionsProjection(State) { NumItems = NumItems, HistoryRef = HistoryRef, Desc1 = Desc1, Hours1 = Hours1, Rate1 = Rate1, Total1 = Total1, Holiday1 = Holiday1, Desc2 = Desc2, Hours2 = Hours2, Rate2 = Rate2, Total2 = Total2, Holiday2 = Holiday2, Desc3 = Desc3, Hours3 = Hours3, Rate3 = Rate3, Total3 = Total3, Holiday3 = Holiday3, Desc4 = Desc4, Hours4 = Hours4, Rate4 = Rate4, Total4 = Total4, Holiday4 = Holiday4, Desc5 = Desc5, Hours5 = Hours5, Rate5 = Rate5, Total5 = Total5, Holiday5 = Holiday5, Desc6 = Desc6, Hours6 = Hours6, Rate6 = Rate6, Total6 = Total6, Holiday6 = Holiday6, Desc7 = Desc7, Hours7 = Hours7, Rate7 = Rate7, Total7 = Total7, Holiday7 = Holiday7, Desc8 = Desc8, Hours8 = Hours8, Rate8 = Rate8, Total8 = Total8, Holiday8 = Holiday8, Desc9 = Desc9, Hours9 = Hours9, Rate9 = Rate9, Total9 = Total9, Holiday9 = Holiday9, Desc10 = Desc10, Hours10 = Hours10, Rate10 = Rate10, Total10 = Total10, Holiday10 = Holiday10, Desc11 = Desc11, Hours11 = Hours11, Rate11 = Rate11, Total11 = Total11, Holiday11 = Holiday11, Desc12 = Desc12, Hours12 = Hours12, Rate12 = Rate12, Total12 = Total12, Holiday12 = Holiday12, Desc13 = Desc13, Hours13 = Hours13, Rate13 = Rate13, Total13 = Total13, Holiday13 = Holiday13, Desc14 = Desc14, Hours14 = Hours14, Rate14 = Rate14, Total14 = Total14, Holiday14 = Holiday14, Desc15 = Desc15, Hours15 = Hours15, Rate15 = Rate15, Total15 = Total15, Holiday15 = Holiday15, Desc16 = Desc16, Hours16 = Hours16, Rate16 = Rate16, Total16 = Total16, Holiday16 = Holiday16, Desc17 = Desc17, Hours17 = Hours17, Rate17 = Rate17, Total17 = Total17, Holiday17 = Holiday17, Desc18 = Desc18, Hours18 = Hours18, Rate18 = Rate18, Total18 = Total18, Holiday18 = Holiday18, Desc19 = Desc19, Hours19 = Hours19, Rate19 = Rate19, Total19 = Total19, Holiday19 = Holiday19, Desc20 = Desc20, Hours20 = Hours20, Rate20 = Rate20, Total20 = Total20, Holiday20 = Holiday20, Desc21 = Desc21, Hours21 = Hours21, Rate21 = Rate21, Total21 = Total21, Holiday21 = Holiday21, Desc22 = Desc22, Hours22 = Hours22, Rate22 = Rate22, Total22 = Total22, Holiday22 = Holiday22, Desc23 = Desc23, Hours23 = Hours23, Rate23 = Rate23, Total23 = Total23, Holiday23 = Holiday23, Desc24 = Desc24, Hours24 = Hours24, Rate24 = Rate24, Total24 = Total24, Holiday24 = Holiday24, Desc25 = Desc25, Hours25 = Hours25, Rate25 = Rate25, Total25 = Total25, Holiday25 = Holiday25, Desc26 = Desc26, Hours26 = Hours26, Rate26 = Rate26, Total26 = Total26, Holiday26 = Holiday26, Desc27 = Desc27, Hours27 = Hours27, Rate27 = Rate27, Total27 = Total27, Holiday27 = Holiday27, Desc28 = Desc28, Hours28 = Hours28, Rate28 = Rate28, Total28 = Total28, Holiday28 = Holiday28, Desc29 = Desc29, Hours29 = Hours29, Rate29 = Rate29, Total29 = Total29, Holiday29 = Holiday29, Desc30 = Desc30, Hours30 = Hours30, Rate30 = Rate30, Total30 = Total30, Holiday30 = Holiday30 };
        }

		/// <summary>
		/// The method seeds a local with 37 and passes it by reference to the inherited Hash helper
		/// once per property, so the helper can update the running value on each call. Whatever
		/// Hash leaves after the last call is returned.
		/// </summary>
		public override int GetHashCode()
		{
		    // 37 is only the starting value; if no Hash call changed it, 37 would be the result.
		    var multipliedHashCode = 37;
			// NumItems and HistoryRef go in ahead of the thirty slot groups. The calls follow
			// declaration order, which makes it easy to check line by line that no property is
			// missing.
			Hash(ref multipliedHashCode, NumItems);
			Hash(ref multipliedHashCode, HistoryRef);
			// From here each slot contributes five calls in the fixed order Desc, Hours, Rate,
			// Total, Holiday, giving 150 calls for slots 1 through 30. Null values are passed to
			// Hash unchanged, so how they affect the result is decided by that helper.
			Hash(ref multipliedHashCode, Desc1);
			Hash(ref multipliedHashCode, Hours1);
			Hash(ref multipliedHashCode, Rate1);
			Hash(ref multipliedHashCode, Total1);
			Hash(ref multipliedHashCode, Holiday1);
			Hash(ref multipliedHashCode, Desc2);
			Hash(ref multipliedHashCode, Hours2);
			Hash(ref multipliedHashCode, Rate2);
			Hash(ref multipliedHashCode, Total2);
			Hash(ref multipliedHashCode, Holiday2);
			Hash(ref multipliedHashCode, Desc3);
			Hash(ref multipliedHashCode, Hours3);
			Hash(ref multipliedHashCode, Rate3);
			Hash(ref multipliedHashCode, Total3);
			Hash(ref multipliedHashCode, Holiday3);
			Hash(ref multipliedHashCode, Desc4);
			Hash(ref multipliedHashCode, Hours4);
			Hash(ref multipliedHashCode, Rate4);
			Hash(ref multipliedHashCode, Total4);
			Hash(ref multipliedHashCode, Holiday4);
			Hash(ref multipliedHashCode, Desc5);
			Hash(ref multipliedHashCode, Hours5);
			Hash(ref multipliedHashCode, Rate5);
			Hash(ref multipliedHashCode, Total5);
			Hash(ref multipliedHashCode, Holiday5);
			Hash(ref multipliedHashCode, Desc6);
			Hash(ref multipliedHashCode, Hours6);
			Hash(ref multipliedHashCode, Rate6);
			Hash(ref multipliedHashCode, Total6);
			Hash(ref multipliedHashCode, Holiday6);
			Hash(ref multipliedHashCode, Desc7);
			Hash(ref multipliedHashCode, Hours7);
			Hash(ref multipliedHashCode, Rate7);
			Hash(ref multipliedHashCode, Total7);
			Hash(ref multipliedHashCode, Holiday7);
			Hash(ref multipliedHashCode, Desc8);
			Hash(ref multipliedHashCode, Hours8);
			Hash(ref multipliedHashCode, Rate8);
			Hash(ref multipliedHashCode, Total8);
			Hash(ref multipliedHashCode, Holiday8);
			Hash(ref multipliedHashCode, Desc9);
			Hash(ref multipliedHashCode, Hours9);
			Hash(ref multipliedHashCode, Rate9);
			Hash(ref multipliedHashCode, Total9);
			Hash(ref multipliedHashCode, Holiday9);
			Hash(ref multipliedHashCode, Desc10);
			Hash(ref multipliedHashCode, Hours10);
			Hash(ref multipliedHashCode, Rate10);
			Hash(ref multipliedHashCode, Total10);
			Hash(ref multipliedHashCode, Holiday10);
			Hash(ref multipliedHashCode, Desc11);
			Hash(ref multipliedHashCode, Hours11);
			Hash(ref multipliedHashCode, Rate11);
			Hash(ref multipliedHashCode, Total11);
			Hash(ref multipliedHashCode, Holiday11);
			Hash(ref multipliedHashCode, Desc12);
			Hash(ref multipliedHashCode, Hours12);
			Hash(ref multipliedHashCode, Rate12);
			Hash(ref multipliedHashCode, Total12);
			Hash(ref multipliedHashCode, Holiday12);
			Hash(ref multipliedHashCode, Desc13);
			Hash(ref multipliedHashCode, Hours13);
			Hash(ref multipliedHashCode, Rate13);
			Hash(ref multipliedHashCode, Total13);
			Hash(ref multipliedHashCode, Holiday13);
			Hash(ref multipliedHashCode, Desc14);
			Hash(ref multipliedHashCode, Hours14);
			Hash(ref multipliedHashCode, Rate14);
			Hash(ref multipliedHashCode, Total14);
			Hash(ref multipliedHashCode, Holiday14);
			Hash(ref multipliedHashCode, Desc15);
			Hash(ref multipliedHashCode, Hours15);
			Hash(ref multipliedHashCode, Rate15);
			Hash(ref multipliedHashCode, Total15);
			Hash(ref multipliedHashCode, Holiday15);
			Hash(ref multipliedHashCode, Desc16);
			Hash(ref multipliedHashCode, Hours16);
			Hash(ref multipliedHashCode, Rate16);
			Hash(ref multipliedHashCode, Total16);
			Hash(ref multipliedHashCode, Holiday16);
			Hash(ref multipliedHashCode, Desc17);
			Hash(ref multipliedHashCode, Hours17);
			Hash(ref multipliedHashCode, Rate17);
			Hash(ref multipliedHashCode, Total17);
			Hash(ref multipliedHashCode, Holiday17);
			Hash(ref multipliedHashCode, Desc18);
			Hash(ref multipliedHashCode, Hours18);
			Hash(ref multipliedHashCode, Rate18);
			Hash(ref multipliedHashCode, Total18);
			Hash(ref multipliedHashCode, Holiday18);
			Hash(ref multipliedHashCode, Desc19);
			Hash(ref multipliedHashCode, Hours19);
			Hash(ref multipliedHashCode, Rate19);
			Hash(ref multipliedHashCode, Total19);
			Hash(ref multipliedHashCode, Holiday19);
			Hash(ref multipliedHashCode, Desc20);
			Hash(ref multipliedHashCode, Hours20);
			Hash(ref multipliedHashCode, Rate20);
			Hash(ref multipliedHashCode, Total20);
			Hash(ref multipliedHashCode, Holiday20);
			Hash(ref multipliedHashCode, Desc21);
			Hash(ref multipliedHashCode, Hours21);
			Hash(ref multipliedHashCode, Rate21);
			Hash(ref multipliedHashCode, Total21);
			Hash(ref multipliedHashCode, Holiday21);
			Hash(ref multipliedHashCode, Desc22);
			Hash(ref multipliedHashCode, Hours22);
			Hash(ref multipliedHashCode, Rate22);
			Hash(ref multipliedHashCode, Total22);
			Hash(ref multipliedHashCode, Holiday22);
			Hash(ref multipliedHashCode, Desc23);
			Hash(ref multipliedHashCode, Hours23);
			Hash(ref multipliedHashCode, Rate23);
			Hash(ref multipliedHashCode, Total23);
			Hash(ref multipliedHashCode, Holiday23);
			Hash(ref multipliedHashCode, Desc24);
			Hash(ref multipliedHashCode, Hours24);
			Hash(ref multipliedHashCode, Rate24);
			Hash(ref multipliedHashCode, Total24);
			Hash(ref multipliedHashCode, Holiday24);
			Hash(ref multipliedHashCode, Desc25);
			Hash(ref multipliedHashCode, Hours25);
			Hash(ref multipliedHashCode, Rate25);
			Hash(ref multipliedHashCode, Total25);
			Hash(ref multipliedHashCode, Holiday25);
			Hash(ref multipliedHashCode, Desc26);
			Hash(ref multipliedHashCode, Hours26);
			Hash(ref multipliedHashCode, Rate26);
			Hash(ref multipliedHashCode, Total26);
			Hash(ref multipliedHashCode, Holiday26);
			Hash(ref multipliedHashCode, Desc27);
			Hash(ref multipliedHashCode, Hours27);
			Hash(ref multipliedHashCode, Rate27);
			Hash(ref multipliedHashCode, Total27);
			Hash(ref multipliedHashCode, Holiday27);
			Hash(ref multipliedHashCode, Desc28);
			Hash(ref multipliedHashCode, Hours28);
			Hash(ref multipliedHashCode, Rate28);
			Hash(ref multipliedHashCode, Total28);
			Hash(ref multipliedHashCode, Holiday28);
			Hash(ref multipliedHashCode, Desc29);
			Hash(ref multipliedHashCode, Hours29);
			Hash(ref multipliedHashCode, Rate29);
			Hash(ref multipliedHashCode, Total29);
			Hash(ref multipliedHashCode, Holiday29);
			// Slot 30 is the last group. A property left out of this list still compiles but no
			// longer influences the hash, so two instances that differ only in that property would
			// hash alike.
			Hash(ref multipliedHashCode, Desc30);
			Hash(ref multipliedHashCode, Hours30);
			Hash(ref multipliedHashCode, Rate30);
			Hash(ref multipliedHashCode, Total30);
			Hash(ref multipliedHashCode, Holiday30);
			// The method returns the running value after all 152 calls. Clone copies the same 152
			// properties, so a fresh clone yields the same result as its source, provided Hash
			// depends only on the values passed to it.
			return multipliedHashCode;
		}

		/// <summary>
		/// This is a 16-bit count, ranging from -32768 to 32767, or null. Nothing in this class
		/// ties it to how many of the thirty slots actually hold values, so any such link has to be
		/// kept by whoever sets the properties.
		/// </summary>
		public virtual System.Nullable<System.Int16> NumItems { get; set; }
		/// <summary>
		/// As a plain string, this can be null or empty, and the two are distinct values; Clone
		/// copies it and GetHashCode hashes it second.
		/// </summary>
		public virtual System.String HistoryRef { get; set; }
		/// <summary>
		/// Slot 1 opens the repeated group of five: one string and four nullable doubles. The same
		/// shape repeats unchanged through slot 30, and the number suffix is the only thing linking
		/// the fields of a group, since nothing here is indexed or looped.
		/// </summary>
		public virtual System.String Desc1 { get; set; }
		/// <summary>
		/// Null here means no value was set, which is distinct from 0.0. Code reading the slot
		/// should check HasValue first, because reading Value on null throws
		/// InvalidOperationException.
		/// </summary>
		public virtual System.Nullable<System.Double> Hours1 { get; set; }
		public virtual System.Nullable<System.Double> Rate1 { get; set; }
		/// <summary>
		/// This is stored independently of Hours1 and Rate1. The class computes nothing, so a Total
		/// that disagrees with the other two values is kept exactly as given.
		/// </summary>
		public virtual System.Nullable<System.Double> Total1 { get; set; }
		/// <summary>
		/// Doubles hold binary fractions, so decimal amounts such as 0.1 are stored only
		/// approximately, and exact equality comparisons between such values can fail after any
		/// arithmetic.
		/// </summary>
		public virtual System.Nullable<System.Double> Holiday1 { get; set; }
		public virtual System.String Desc2 { get; set; }
		public virtual System.Nullable<System.Double> Hours2 { get; set; }
		public virtual System.Nullable<System.Double> Rate2 { get; set; }
		public virtual System.Nullable<System.Double> Total2 { get; set; }
		public virtual System.Nullable<System.Double> Holiday2 { get; set; }
		public virtual System.String Desc3 { get; set; }
		public virtual System.Nullable<System.Double> Hours3 { get; set; }
		public virtual System.Nullable<System.Double> Rate3 { get; set; }
		public virtual System.Nullable<System.Double> Total3 { get; set; }
		public virtual System.Nullable<System.Double> Holiday3 { get; set; }
		public virtual System.String Desc4 { get; set; }
		public virtual System.Nullable<System.Double> Hours4 { get; set; }
		public virtual System.Nullable<System.Double> Rate4 { get; set; }
		public virtual System.Nullable<System.Double> Total4 { get; set; }
		public virtual System.Nullable<System.Double> Holiday4 { get; set; }
		public virtual System.String Desc5 { get; set; }
		public virtual System.Nullable<System.Double> Hours5 { get; set; }
		public virtual System.Nullable<System.Double> Rate5 { get; set; }
		public virtual System.Nullable<System.Double> Total5 { get; set; }
		public virtual System.Nullable<System.Double> Holiday5 { get; set; }
		public virtual System.String Desc6 { get; set; }
		public virtual System.Nullable<System.Double> Hours6 { get; set; }
		public virtual System.Nullable<System.Double> Rate6 { get; set; }
		public virtual System.Nullable<System.Double> Total6 { get; set; }
		public virtual System.Nullable<System.Double> Holiday6 { get; set; }
		public virtual System.String Desc7 { get; set; }
		public virtual System.Nullable<System.Double> Hours7 { get; set; }
		public virtual System.Nullable<System.Double> Rate7 { get; set; }
		public virtual System.Nullable<System.Double> Total7 { get; set; }
		public virtual System.Nullable<System.Double> Holiday7 { get; set; }
		public virtual System.String Desc8 { get; set; }
		public virtual System.Nullable<System.Double> Hours8 { get; set; }
		public virtual System.Nullable<System.Double> Rate8 { get; set; }
		public virtual System.Nullable<System.Double> Total8 { get; set; }
		public virtual System.Nullable<System.Double> Holiday8 { get; set; }
		public virtual System.String Desc9 { get; set; }
		public virtual System.Nullable<System.Double> Hours9 { get; set; }
		public virtual System.Nullable<System.Double> Rate9 { get; set; }
		public virtual System.Nullable<System.Double> Total9 { get; set; }
		public virtual System.Nullable<System.Double> Holiday9 { get; set; }
		public virtual System.String Desc10 { get; set; }
		public virtual System.Nullable<System.Double> Hours10 { get; set; }
		public virtual System.Nullable<System.Double> Rate10 { get; set; }
		public virtual System.Nullable<System.Double> Total10 { get; set; }
		public virtual System.Nullable<System.Double> Holiday10 { get; set; }
		public virtual System.String Desc11 { get; set; }
		public virtual System.Nullable<System.Double> Hours11 { get; set; }
		public virtual System.Nullable<System.Double> Rate11 { get; set; }
		public virtual System.Nullable<System.Double> Total11 { get; set; }
		public virtual System.Nullable<System.Double> Holiday11 { get; set; }
		public virtual System.String Desc12 { get; set; }
		public virtual System.Nullable<System.Double> Hours12 { get; set; }
		public virtual System.Nullable<System.Double> Rate12 { get; set; }
		public virtual System.Nullable<System.Double> Total12 { get; set; }
		public virtual System.Nullable<System.Double> Holiday12 { get; set; }
		public virtual System.String Desc13 { get; set; }
		public virtual System.Nullable<System.Double> Hours13 { get; set; }
		public virtual System.Nullable<System.Double> Rate13 { get; set; }
		public virtual System.Nullable<System.Double> Total13 { get; set; }
		public virtual System.Nullable<System.Double> Holiday13 { get; set; }
		public virtual System.String Desc14 { get; set; }
		public virtual System.Nullable<System.Double> Hours14 { get; set; }
		public virtual System.Nullable<System.Double> Rate14 { get; set; }
		public virtual System.Nullable<System.Double> Total14 { get; set; }
		public virtual System.Nullable<System.Double> Holiday14 { get; set; }
		public virtual System.String Desc15 { get; set; }
		public virtual System.Nullable<System.Double> Hours15 { get; set; }
		public virtual System.Nullable<System.Double> Rate15 { get; set; }
		public virtual System.Nullable<System.Double> Total15 { get; set; }
		public virtual System.Nullable<System.Double> Holiday15 { get; set; }
		public virtual System.String Desc16 { get; set; }
		public virtual System.Nullable<System.Double> Hours16 { get; set; }
		public virtual System.Nullable<System.Double> Rate16 { get; set; }
		public virtual System.Nullable<System.Double> Total16 { get; set; }
		public virtual System.Nullable<System.Double> Holiday16 { get; set; }
		public virtual System.String Desc17 { get; set; }
		public virtual System.Nullable<System.Double> Hours17 { get; set; }
		public virtual System.Nullable<System.Double> Rate17 { get; set; }
		public virtual System.Nullable<System.Double> Total17 { get; set; }
		public virtual System.Nullable<System.Double> Holiday17 { get; set; }
		public virtual System.String Desc18 { get; set; }
		public virtual System.Nullable<System.Double> Hours18 { get; set; }
		public virtual System.Nullable<System.Double> Rate18 { get; set; }
		public virtual System.Nullable<System.Double> Total18 { get; set; }
		public virtual System.Nullable<System.Double> Holiday18 { get; set; }
		public virtual System.String Desc19 { get; set; }
		public virtual System.Nullable<System.Double> Hours19 { get; set; }
		public virtual System.Nullable<System.Double> Rate19 { get; set; }
		public virtual System.Nullable<System.Double> Total19 { get; set; }
		public virtual System.Nullable<System.Double> Holiday19 { get; set; }
		public virtual System.String Desc20 { get; set; }
		public virtual System.Nullable<System.Double> Hours20 { get; set; }
		public virtual System.Nullable<System.Double> Rate20 { get; set; }
		public virtual System.Nullable<System.Double> Total20 { get; set; }
		public virtual System.Nullable<System.Double> Holiday20 { get; set; }
		public virtual System.String Desc21 { get; set; }
		public virtual System.Nullable<System.Double> Hours21 { get; set; }
		public virtual System.Nullable<System.Double> Rate21 { get; set; }
		public virtual System.Nullable<System.Double> Total21 { get; set; }
		public virtual System.Nullable<System.Double> Holiday21 { get; set; }
		public virtual System.String Desc22 { get; set; }
		public virtual System.Nullable<System.Double> Hours22 { get; set; }
		public virtual System.Nullable<System.Double> Rate22 { get; set; }
		public virtual System.Nullable<System.Double> Total22 { get; set; }
		public virtual System.Nullable<System.Double> Holiday22 { get; set; }
		public virtual System.String Desc23 { get; set; }
		public virtual System.Nullable<System.Double> Hours23 { get; set; }
		public virtual System.Nullable<System.Double> Rate23 { get; set; }
		public virtual System.Nullable<System.Double> Total23 { get; set; }
		public virtual System.Nullable<System.Double> Holiday23 { get; set; }
		public virtual System.String Desc24 { get; set; }
		public virtual System.Nullable<System.Double> Hours24 { get; set; }
		public virtual System.Nullable<System.Double> Rate24 { get; set; }
		public virtual System.Nullable<System.Double> Total24 { get; set; }
		public virtual System.Nullable<System.Double> Holiday24 { get; set; }
		public virtual System.String Desc25 { get; set; }
		public virtual System.Nullable<System.Double> Hours25 { get; set; }
		public virtual System.Nullable<System.Double> Rate25 { get; set; }
		public virtual System.Nullable<System.Double> Total25 { get; set; }
		public virtual System.Nullable<System.Double> Holiday25 { get; set; }
		public virtual System.String Desc26 { get; set; }
		public virtual System.Nullable<System.Double> Hours26 { get; set; }
		public virtual System.Nullable<System.Double> Rate26 { get; set; }
		public virtual System.Nullable<System.Double> Total26 { get; set; }
		public virtual System.Nullable<System.Double> Holiday26 { get; set; }
		public virtual System.String Desc27 { get; set; }
		public virtual System.Nullable<System.Double> Hours27 { get; set; }
		public virtual System.Nullable<System.Double> Rate27 { get; set; }
		public virtual System.Nullable<System.Double> Total27 { get; set; }
		public virtual System.Nullable<System.Double> Holiday27 { get; set; }
		public virtual System.String Desc28 { get; set; }
		public virtual System.Nullable<System.Double> Hours28 { get; set; }
		public virtual System.Nullable<System.Double> Rate28 { get; set; }
		public virtual System.Nullable<System.Double> Total28 { get; set; }
		public virtual System.Nullable<System.Double> Holiday28 { get; set; }
		public virtual System.String Desc29 { get; set; }
		public virtual System.Nullable<System.Double> Hours29 { get; set; }
		public virtual System.Nullable<System.Double> Rate29 { get; set; }
		public virtual System.Nullable<System.Double> Total29 { get; set; }
		public virtual System.Nullable<System.Double> Holiday29 { get; set; }
		/// <summary>
		/// Slot 30 is the highest. A thirty-first group would need five new properties plus
		/// matching entries in both Clone and GetHashCode.
		/// </summary>
		public virtual System.String Desc30 { get; set; }
		public virtual System.Nullable<System.Double> Hours30 { get; set; }
		public virtual System.Nullable<System.Double> Rate30 { get; set; }
		public virtual System.Nullable<System.Double> Total30 { get; set; }
		/// <summary>
		/// This is the last property, and Clone and GetHashCode both end on Holiday30 in the same
		/// order.
		/// </summary>
		public virtual System.Nullable<System.Double> Holiday30 { get; set; }
	}
}
