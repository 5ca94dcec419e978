/*
 * Holds one flat record that reports ViewPaymentAnalysisEntity as its entity type. It carries a
 * count plus thirty numbered groups of seven nullable fields each: Desc, Hours, Rate, Total,
 * Holiday, Type and TotalTD. The constructor only passes its IState to BaseProjectedDomainEntity,
 * and no code here reads or computes any field, so every value arrives through the public setters.
 * Clone builds a new instance over the same State and copies all 211 properties. GetHashCode seeds
 * 37 and passes each of the same 211 values to Hash in a fixed order, so adding or removing a
 * property means changing both methods to match.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// NotMapped, from System.ComponentModel.DataAnnotations.Schema, tells mappers that honour the
    /// attribute to leave this class out of database mapping, so such a mapper does not bind it to
    /// a table on its own.
    /// </summary>
    [NotMapped]
    public class ViewPaymentAnalysisProjection : BaseProjectedDomainEntity<ViewPaymentAnalysisIdentifier>
    {
        /// <summary>
        /// Takes the IState that the base class exposes as State, which Clone reads to build its
        /// copy over the same state. No property is set here, so all 211 start empty: the strings
        /// default to null and the nullable numbers have no value.
        /// </summary>
        public ViewPaymentAnalysisProjection(IState state) : 
            base(state)
        {
        }

        #region Properties

        /// <summary>
        /// Overrides the base member so that the projection reports ViewPaymentAnalysisEntity
        /// instead of its own type; a caller comparing EntityType with
        /// typeof(ViewPaymentAnalysisProjection) gets false.
        /// </summary>
        public override Type EntityType
        {
            // typeof is resolved by the runtime to a single Type object, so every call returns the
            // same instance and allocates nothing.
            get { return typeof(ViewPaymentAnalysisEntity); }
        }

        /// <summary>
        /// Nullable 16-bit count, so it holds -32768 to 32767 or no value. Nothing in this class
        /// ties it to the thirty groups below: setting NumItems = 3 does not clear Desc4 through
        /// TotalTD30, and groups past the count still return whatever was assigned to them.
        /// </summary>
        public virtual short? NumItems { get; set; }
        /// <summary>
        /// Group 1 of thirty identical groups. Each group is these seven properties with the same
        /// suffix number, declared in the order Desc, Hours, Rate, Total, Holiday, Type, TotalTD,
        /// and Clone and GetHashCode walk them in that order. The strings may be null, empty or any
        /// text, and no length or format is checked.
        /// </summary>
        public virtual string Desc1 { get; set; }
        /// <summary>
        /// Hours, Rate, Total, Holiday and TotalTD are double?, so null means no value was set,
        /// which is different from 0.0. Double arithmetic is binary: 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3, so a total summed from parts may not match one stored
        /// directly.
        /// </summary>
        public virtual double? Hours1 { get; set; }
        public virtual double? Rate1 { get; set; }
        /// <summary>
        /// Total1 is a plain stored value and is not derived from Hours1 and Rate1 here. With
        /// Hours1 = 8 and Rate1 = 12.5, Total1 stays null until something assigns it, and assigning
        /// 90 leaves it at 90 rather than 100.
        /// </summary>
        public virtual double? Total1 { get; set; }
        /// <summary>
        /// Holiday1 is stored on its own; nothing here adds it into Total1 or TotalTD1.
        /// </summary>
        public virtual double? Holiday1 { get; set; }
        /// <summary>
        /// Type1 is free text like Desc1; nothing limits it to a fixed set of values.
        /// </summary>
        public virtual string Type1 { get; set; }
        /// <summary>
        /// TotalTD1 is independent of Total1: setting one does not change the other, and nothing
        /// here keeps a running sum across groups.
        /// </summary>
        public virtual double? TotalTD1 { get; set; }
        /// <summary>
        /// Group 2 starts here with the same seven members and types as group 1. Every later group
        /// follows this pattern up to 30, which gives 1 + 30 × 7 = 211 properties in all.
        /// </summary>
        public virtual string Desc2 { get; set; }
        public virtual double? Hours2 { get; set; }
        public virtual double? Rate2 { get; set; }
        public virtual double? Total2 { get; set; }
        public virtual double? Holiday2 { get; set; }
        public virtual string Type2 { get; set; }
        public virtual double? TotalTD2 { get; set; }
        public virtual string Desc3 { get; set; }
        public virtual double? Hours3 { get; set; }
        public virtual double? Rate3 { get; set; }
        public virtual double? Total3 { get; set; }
        public virtual double? Holiday3 { get; set; }
        public virtual string Type3 { get; set; }
        public virtual double? TotalTD3 { get; set; }
        public virtual string Desc4 { get; set; }
        public virtual double? Hours4 { get; set; }
        public virtual double? Rate4 { get; set; }
        public virtual double? Total4 { get; set; }
        public virtual double? Holiday4 { get; set; }
        public virtual string Type4 { get; set; }
        public virtual double? TotalTD4 { get; set; }
        public virtual string Desc5 { get; set; }
        public virtual double? Hours5 { get; set; }
        public virtual double? Rate5 { get; set; }
        public virtual double? Total5 { get; set; }
        public virtual double? Holiday5 { get; set; }
        public virtual string Type5 { get; set; }
        public virtual double? TotalTD5 { get; set; }
        public virtual string Desc6 { get; set; }
        public virtual double? Hours6 { get; set; }
        public virtual double? Rate6 { get; set; }
        public virtual double? Total6 { get; set; }
        public virtual double? Holiday6 { get; set; }
        public virtual string Type6 { get; set; }
        public virtual double? TotalTD6 { get; set; }
        public virtual string Desc7 { get; set; }
        public virtual double? Hours7 { get; set; }
        public virtual double? Rate7 { get; set; }
        public virtual double? Total7 { get; set; }
        public virtual double? Holiday7 { get; set; }
        public virtual string Type7 { get; set; }
        public virtual double? TotalTD7 { get; set; }
        public virtual string Desc8 { get; set; }
        public virtual double? Hours8 { get; set; }
        public virtual double? Rate8 { get; set; }
        public virtual double? Total8 { get; set; }
        public virtual double? Holiday8 { get; set; }
        public virtual string Type8 { get; set; }
        public virtual double? TotalTD8 { get; set; }
        public virtual string Desc9 { get; set; }
        public virtual double? Hours9 { get; set; }
        public virtual double? Rate9 { get; set; }
        public virtual double? Total9 { get; set; }
        public virtual double? Holiday9 { get; set; }
        public virtual string Type9 { get; set; }
        public virtual double? TotalTD9 { get; set; }
        public virtual string Desc10 { get; set; }
        public virtual double? Hours10 { get; set; }
        public virtual double? Rate10 { get; set; }
        public virtual double? Total10 { get; set; }
        public virtual double? Holiday10 { get; set; }
        public virtual string Type10 { get; set; }
        public virtual double? TotalTD10 { get; set; }
        public virtual string Desc11 { get; set; }
        public virtual double? Hours11 { get; set; }
        public virtual double? Rate11 { get; set; }
        public virtual double? Total11 { get; set; }
        public virtual double? Holiday11 { get; set; }
        public virtual string Type11 { get; set; }
        public virtual double? TotalTD11 { get; set; }
        /// <summary>
        /// Every property is virtual, so a subclass can override any of them. Clone and GetHashCode
        /// read through these accessors, so an overriding getter supplies the value that gets
        /// copied and hashed.
        /// </summary>
        public virtual string Desc12 { get; set; }
        public virtual double? Hours12 { get; set; }
        public virtual double? Rate12 { get; set; }
        public virtual double? Total12 { get; set; }
        public virtual double? Holiday12 { get; set; }
        public virtual string Type12 { get; set; }
        public virtual double? TotalTD12 { get; set; }
        public virtual string Desc13 { get; set; }
        public virtual double? Hours13 { get; set; }
        public virtual double? Rate13 { get; set; }
        public virtual double? Total13 { get; set; }
        public virtual double? Holiday13 { get; set; }
        public virtual string Type13 { get; set; }
        public virtual double? TotalTD13 { get; set; }
        public virtual string Desc14 { get; set; }
        public virtual double? Hours14 { get; set; }
        public virtual double? Rate14 { get; set; }
        public virtual double? Total14 { get; set; }
        public virtual double? Holiday14 { get; set; }
        public virtual string Type14 { get; set; }
        public virtual double? TotalTD14 { get; set; }
        public virtual string Desc15 { get; set; }
        public virtual double? Hours15 { get; set; }
        public virtual double? Rate15 { get; set; }
        public virtual double? Total15 { get; set; }
        public virtual double? Holiday15 { get; set; }
        public virtual string Type15 { get; set; }
        public virtual double? TotalTD15 { get; set; }
        public virtual string Desc16 { get; set; }
        public virtual double? Hours16 { get; set; }
        /// <summary>
        /// Values are stored as given, and nothing checks sign or range. A negative Rate16 or
        /// Hours16 is kept as assigned, and NaN or infinity pass through the same way.
        /// </summary>
        public virtual double? Rate16 { get; set; }
        public virtual double? Total16 { get; set; }
        public virtual double? Holiday16 { get; set; }
        public virtual string Type16 { get; set; }
        public virtual double? TotalTD16 { get; set; }
        public virtual string Desc17 { get; set; }
        public virtual double? Hours17 { get; set; }
        public virtual double? Rate17 { get; set; }
        public virtual double? Total17 { get; set; }
        public virtual double? Holiday17 { get; set; }
        public virtual string Type17 { get; set; }
        public virtual double? TotalTD17 { get; set; }
        public virtual string Desc18 { get; set; }
        public virtual double? Hours18 { get; set; }
        public virtual double? Rate18 { get; set; }
        public virtual double? Total18 { get; set; }
        public virtual double? Holiday18 { get; set; }
        public virtual string Type18 { get; set; }
        public virtual double? TotalTD18 { get; set; }
        public virtual string Desc19 { get; set; }
        public virtual double? Hours19 { get; set; }
        public virtual double? Rate19 { get; set; }
        public virtual double? Total19 { get; set; }
        public virtual double? Holiday19 { get; set; }
        public virtual string Type19 { get; set; }
        public virtual double? TotalTD19 { get; set; }
        public virtual string Desc20 { get; set; }
        public virtual double? Hours20 { get; set; }
        public virtual double? Rate20 { get; set; }
        public virtual double? Total20 { get; set; }
        public virtual double? Holiday20 { get; set; }
        public virtual string Type20 { get; set; }
        public virtual double? TotalTD20 { get; set; }
        public virtual string Desc21 { get; set; }
        public virtual double? Hours21 { get; set; }
        public virtual double? Rate21 { get; set; }
        public virtual double? Total21 { get; set; }
        public virtual double? Holiday21 { get; set; }
        public virtual string Type21 { get; set; }
        public virtual double? TotalTD21 { get; set; }
        public virtual string Desc22 { get; set; }
        public virtual double? Hours22 { get; set; }
        public virtual double? Rate22 { get; set; }
        public virtual double? Total22 { get; set; }
        public virtual double? Holiday22 { get; set; }
        public virtual string Type22 { get; set; }
        public virtual double? TotalTD22 { get; set; }
        public virtual string Desc23 { get; set; }
        public virtual double? Hours23 { get; set; }
        public virtual double? Rate23 { get; set; }
        public virtual double? Total23 { get; set; }
        public virtual double? Holiday23 { get; set; }
        public virtual string Type23 { get; set; }
        public virtual double? TotalTD23 { get; set; }
        public virtual string Desc24 { get; set; }
        public virtual double? Hours24 { get; set; }
        public virtual double? Rate24 { get; set; }
        public virtual double? Total24 { get; set; }
        public virtual double? Holiday24 { get; set; }
        public virtual string Type24 { get; set; }
        public virtual double? TotalTD24 { get; set; }
        public virtual string Desc25 { get; set; }
        public virtual double? Hours25 { get; set; }
        public virtual double? Rate25 { get; set; }
        public virtual double? Total25 { get; set; }
        public virtual double? Holiday25 { get; set; }
        public virtual string Type25 { get; set; }
        public virtual double? TotalTD25 { get; set; }
        public virtual string Desc26 { get; set; }
        public virtual double? Hours26 { get; set; }
        public virtual double? Rate26 { get; set; }
        public virtual double? Total26 { get; set; }
        public virtual double? Holiday26 { get; set; }
        public virtual string Type26 { get; set; }
        public virtual double? TotalTD26 { get; set; }
        public virtual string Desc27 { get; set; }
        public virtual double? Hours27 { get; set; }
        public virtual double? Rate27 { get; set; }
        public virtual double? Total27 { get; set; }
        public virtual double? Holiday27 { get; set; }
        public virtual string Type27 { get; set; }
        public virtual double? TotalTD27 { get; set; }
        public virtual string Desc28 { get; set; }
        public virtual double? Hours28 { get; set; }
        public virtual double? Rate28 { get; set; }
        public virtual double? Total28 { get; set; }
        public virtual double? Holiday28 { get; set; }
        public virtual string Type28 { get; set; }
        public virtual double? TotalTD28 { get; set; }
        public virtual string Desc29 { get; set; }
        public virtual double? Hours29 { get; set; }
        public virtual double? Rate29 { get; set; }
        public virtual double? Total29 { get; set; }
        public virtual double? Holiday29 { get; set; }
        public virtual string Type29 { get; set; }
        public virtual double? TotalTD29 { get; set; }
        /// <summary>
        /// Group 30 is the last, and the numbering stops here. A thirty-first line would need seven
        /// new properties plus matching entries in Clone and GetHashCode.
        /// </summary>
        public virtual string Desc30 { get; set; }
        public virtual double? Hours30 { get; set; }
        public virtual double? Rate30 { get; set; }
        public virtual double? Total30 { get; set; }
        public virtual double? Holiday30 { get; set; }
        public virtual string Type30 { get; set; }
        /// <summary>
        /// TotalTD30 is the final property both copied by Clone and passed to Hash, so it closes
        /// both sequences.
        /// </summary>
        public virtual double? TotalTD30 { get; set; }


        #endregion

        /// <summary>
        /// Returns a new projection rather than this instance. The result is typed object, so
        /// callers must cast it back to ViewPaymentAnalysisProjection to reach the properties.
        /// </summary>
        public override object Clone()
        {
            // The new instance gets the same State reference through the constructor, and the
            // initializer then copies all 211 properties. The nullable numbers are value types and
            // are copied outright. The strings are copied as references, which is harmless because
            // strings are immutable: setting clone.Desc3 = "B" later leaves the original's Desc3
            // unchanged. The comma after the last TotalTD30 assignment is legal in a C# object
            // initializer.
            return new ViewPaymentAnalysisProjection(State)
            {
                NumItems = NumItems,
                Desc1 = Desc1,
                Hours1 = Hours1,
                Rate1 = Rate1,
                Total1 = Total1,
                Holiday1 = Holiday1,
                Type1 = Type1,
                TotalTD1 = TotalTD1,
                Desc2 = Desc2,
                Hours2 = Hours2,
                Rate2 = Rate2,
                Total2 = Total2,
                Holiday2 = Holiday2,
                Type2 = Type2,
                TotalTD2 = TotalTD2,
                Desc3 = Desc3,
                Hours3 = Hours3,
                Rate3 = Rate3,
                Total3 = Total3,
                Holiday3 = Holiday3,
                Type3 = Type3,
                TotalTD3 = TotalTD3,
                Desc4 = Desc4,
                Hours4 = Hours4,
                Rate4 = Rate4,
                Total4 = Total4,
                Holiday4 = Holiday4,
                Type4 = Type4,
                TotalTD4 = TotalTD4,
                Desc5 = Desc5,
                Hours5 = Hours5,
                Rate5 = Rate5,
                Total5 = Total5,
                Holiday5 = Holiday5,
                Type5 = Type5,
                TotalTD5 = TotalTD5,
                Desc6 = Desc6,
                Hours6 = Hours6,
                Rate6 = Rate6,
                Total6 = Total6,
                Holiday6 = Holiday6,
                Type6 = Type6,
                TotalTD6 = TotalTD6,
                Desc7 = Desc7,
                Hours7 = Hours7,
                Rate7 = Rate7,
                Total7 = Total7,
                Holiday7 = Holiday7,
                Type7 = Type7,
                TotalTD7 = TotalTD7,
                Desc8 = Desc8,
                Hours8 = Hours8,
                Rate8 = Rate8,
                Total8 = Total8,
                Holiday8 = Holiday8,
                Type8 = Type8,
                TotalTD8 = TotalTD8,
                Desc9 = Desc9,
                Hours9 = Hours9,
                Rate9 = Rate9,
                Total9 = Total9,
                Holiday9 = Holiday9,
                Type9 = Type9,
                TotalTD9 = TotalTD9,
                Desc10 = Desc10,
                Hours10 = Hours10,
                Rate10 = Rate10,
                Total10 = Total10,
                Holiday10 = Holiday10,
                Type10 = Type10,
                TotalTD10 = TotalTD10,
                Desc11 = Desc11,
                Hours11 = Hours11,
                Rate11 = Rate11,
                Total11 = Total11,
                Holiday11 = Holiday11,
                Type11 = Type11,
                TotalTD11 = TotalTD11,
                Desc12 = Desc12,
                Hours12 = Hours12,
                Rate12 = Rate12,
                Total12 = Total12,
                Holiday12 = Holiday12,
                Type12 = Type12,
                TotalTD12 = TotalTD12,
                Desc13 = Desc13,
                Hours13 = Hours13,
                Rate13 = Rate13,
                Total13 = Total13,
                Holiday13 = Holiday13,
                Type13 = Type13,
                TotalTD13 = TotalTD13,
                Desc14 = Desc14,
                Hours14 = Hours14,
                Rate14 = Rate14,
                Total14 = Total14,
                Holiday14 = Holiday14,
                Type14 = Type14,
                TotalTD14 = TotalTD14,
                Desc15 = Desc15,
                Hours15 = Hours15,
                Rate15 = Rate15,
                Total15 = Total15,
                Holiday15 = Holiday15,
                Type15 = Type15,
                TotalTD15 = TotalTD15,
                Desc16 = Desc16,
                Hours16 = Hours16,
                Rate16 = Rate16,
                Total16 = Total16,
                Holiday16 = Holiday16,
                Type16 = Type16,
                TotalTD16 = TotalTD16,
                Desc17 = Desc17,
                Hours17 = Hours17,
                Rate17 = Rate17,
                Total17 = Total17,
                Holiday17 = Holiday17,
                Type17 = Type17,
                TotalTD17 = TotalTD17,
                Desc18 = Desc18,
                Hours18 = Hours18,
                Rate18 = Rate18,
                Total18 = Total18,
                Holiday18 = Holiday18,
                Type18 = Type18,
                TotalTD18 = TotalTD18,
                Desc19 = Desc19,
                Hours19 = Hours19,
                Rate19 = Rate19,
                Total19 = Total19,
                Holiday19 = Holiday19,
                Type19 = Type19,
                TotalTD19 = TotalTD19,
                Desc20 = Desc20,
                Hours20 = Hours20,
                Rate20 = Rate20,
                Total20 = Total20,
                Holiday20 = Holiday20,
                Type20 = Type20,
                TotalTD20 = TotalTD20,
                Desc21 = Desc21,
                Hours21 = Hours21,
                Rate21 = Rate21,
                Total21 = Total21,
                Holiday21 = Holiday21,
                Type21 = Type21,
                TotalTD21 = TotalTD21,
                Desc22 = Desc22,
                Hours22 = Hours22,
                Rate22 = Rate22,
                Total22 = Total22,
                Holiday22 = Holiday22,
                Type22 = Type22,
                TotalTD22 = TotalTD22,
                Desc23 = Desc23,
                Hours23 = Hours23,
                Rate23 = Rate23,
                Total23 = Total23,
                Holiday23 = Holiday23,
                Type23 = Type23,
                TotalTD23 = TotalTD23,
                Desc24 = Desc24,
                Hours24 = Hours24,
                Rate24 = Rate24,
                Total24 = Total24,
                Holiday24 = Holiday24,
                Type24 = Type24,
                TotalTD24 = TotalTD24,
                Desc25 = Desc25,
                Hours25 = Hours25,
                Rate25 = Rate25,
                Total25 = Total25,
                Holiday25 = Holiday25,
                Type25 = Type25,
                TotalTD25 = TotalTD25,
                Desc26 = Desc26,
                Hours26 = Hours26,
                Rate26 = Rate26,
                Total26 = Total26,
                Holiday26 = Holiday26,
                Type26 = Type26,
                TotalTD26 = TotalTD26,
                Desc27 = Desc27,
                Hours27 = Hours27,
                Rate27 = Rate27,
                Total27 = Total27,
                Holiday27 = Holiday27,
                Type27 = Type27,
                TotalTD27 = TotalTD27,
                Desc28 = Desc28,
                Hours28 = Hours28,
                Rate28 = Rate28,
                Total28 = Total28,
                Holiday28 = Holiday28,
                Type28 = Type28,
                TotalTD28 = TotalTD28,
                Desc29 = Desc29,
                Hours29 = Hours29,
                Rate29 = Rate29,
                Total29 = Total29,
                Holiday29 = Holiday29,
                Type29 = Type29,
                TotalTD29 = TotalTD29,
                Desc30 = Desc30,
                Hours30 = Hours30,
                Rate30 = Rate30,
                Total30 = Total30,
                Holiday30 = Holiday30,
                Type30 = Type30,
                TotalTD30 = TotalTD30,
            };
        }
      
        /// <summary>
        /// Builds the hash from the seed 37 and the 211 property values, visiting NumItems first
        /// and then each group's seven members from group 1 to group 30. Because every property has
        /// a public setter, the result can change after any assignment. An instance should not be
        /// changed while it is a key in a Dictionary or a member of a HashSet, or lookups may miss
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            // 37 is the starting value for the running hash. An instance whose properties are all
            // null still goes through all 211 Hash calls starting from this value.
            var hash = 37;
            // Each call receives hash by ref, so Hash can replace the running value before the
            // next property is fed in. The order of these calls can therefore affect the result,
            // and reordering them may change every hash the method returns.
            Hash(ref hash, NumItems);
            // Null strings and unset nullable numbers are passed like any other value, and nothing
            // here skips them, so how a null counts toward the result is decided inside Hash.
            Hash(ref hash, Desc1);
            Hash(ref hash, Hours1);
            Hash(ref hash, Rate1);
            Hash(ref hash, Total1);
            Hash(ref hash, Holiday1);
            Hash(ref hash, Type1);
            Hash(ref hash, TotalTD1);
            Hash(ref hash, Desc2);
            Hash(ref hash, Hours2);
            Hash(ref hash, Rate2);
            Hash(ref hash, Total2);
            Hash(ref hash, Holiday2);
            Hash(ref hash, Type2);
            Hash(ref hash, TotalTD2);
            Hash(ref hash, Desc3);
            Hash(ref hash, Hours3);
            Hash(ref hash, Rate3);
            Hash(ref hash, Total3);
            Hash(ref hash, Holiday3);
            Hash(ref hash, Type3);
            Hash(ref hash, TotalTD3);
            Hash(ref hash, Desc4);
            Hash(ref hash, Hours4);
            Hash(ref hash, Rate4);
            Hash(ref hash, Total4);
            Hash(ref hash, Holiday4);
            Hash(ref hash, Type4);
            Hash(ref hash, TotalTD4);
            Hash(ref hash, Desc5);
            Hash(ref hash, Hours5);
            Hash(ref hash, Rate5);
            Hash(ref hash, Total5);
            Hash(ref hash, Holiday5);
            Hash(ref hash, Type5);
            Hash(ref hash, TotalTD5);
            Hash(ref hash, Desc6);
            Hash(ref hash, Hours6);
            Hash(ref hash, Rate6);
            Hash(ref hash, Total6);
            Hash(ref hash, Holiday6);
            Hash(ref hash, Type6);
            Hash(ref hash, TotalTD6);
            Hash(ref hash, Desc7);
            Hash(ref hash, Hours7);
            Hash(ref hash, Rate7);
            Hash(ref hash, Total7);
            Hash(ref hash, Holiday7);
            Hash(ref hash, Type7);
            Hash(ref hash, TotalTD7);
            Hash(ref hash, Desc8);
            Hash(ref hash, Hours8);
            Hash(ref hash, Rate8);
            Hash(ref hash, Total8);
            Hash(ref hash, Holiday8);
            Hash(ref hash, Type8);
            Hash(ref hash, TotalTD8);
            Hash(ref hash, Desc9);
            Hash(ref hash, Hours9);
            Hash(ref hash, Rate9);
            Hash(ref hash, Total9);
            Hash(ref hash, Holiday9);
            Hash(ref hash, Type9);
            Hash(ref hash, TotalTD9);
            Hash(ref hash, Desc10);
            Hash(ref hash, Hours10);
            Hash(ref hash, Rate10);
            Hash(ref hash, Total10);
            Hash(ref hash, Holiday10);
            Hash(ref hash, Type10);
            Hash(ref hash, TotalTD10);
            Hash(ref hash, Desc11);
            Hash(ref hash, Hours11);
            Hash(ref hash, Rate11);
            Hash(ref hash, Total11);
            Hash(ref hash, Holiday11);
            Hash(ref hash, Type11);
            Hash(ref hash, TotalTD11);
            Hash(ref hash, Desc12);
            Hash(ref hash, Hours12);
            Hash(ref hash, Rate12);
            Hash(ref hash, Total12);
            Hash(ref hash, Holiday12);
            Hash(ref hash, Type12);
            Hash(ref hash, TotalTD12);
            Hash(ref hash, Desc13);
            Hash(ref hash, Hours13);
            Hash(ref hash, Rate13);
            Hash(ref hash, Total13);
            Hash(ref hash, Holiday13);
            Hash(ref hash, Type13);
            Hash(ref hash, TotalTD13);
            Hash(ref hash, Desc14);
            Hash(ref hash, Hours14);
            Hash(ref hash, Rate14);
            Hash(ref hash, Total14);
            Hash(ref hash, Holiday14);
            Hash(ref hash, Type14);
            Hash(ref hash, TotalTD14);
            Hash(ref hash, Desc15);
            Hash(ref hash, Hours15);
            Hash(ref hash, Rate15);
            Hash(ref hash, Total15);
            Hash(ref hash, Holiday15);
            Hash(ref hash, Type15);
            Hash(ref hash, TotalTD15);
            Hash(ref hash, Desc16);
            Hash(ref hash, Hours16);
            Hash(ref hash, Rate16);
            Hash(ref hash, Total16);
            Hash(ref hash, Holiday16);
            Hash(ref hash, Type16);
            Hash(ref hash, TotalTD16);
            Hash(ref hash, Desc17);
            Hash(ref hash, Hours17);
            Hash(ref hash, Rate17);
            Hash(ref hash, Total17);
            Hash(ref hash, Holiday17);
            Hash(ref hash, Type17);
            Hash(ref hash, TotalTD17);
            Hash(ref hash, Desc18);
            Hash(ref hash, Hours18);
            Hash(ref hash, Rate18);
            Hash(ref hash, Total18);
            Hash(ref hash, Holiday18);
            Hash(ref hash, Type18);
            Hash(ref hash, TotalTD18);
            Hash(ref hash, Desc19);
            Hash(ref hash, Hours19);
            Hash(ref hash, Rate19);
            Hash(ref hash, Total19);
            Hash(ref hash, Holiday19);
            Hash(ref hash, Type19);
            Hash(ref hash, TotalTD19);
            Hash(ref hash, Desc20);
            Hash(ref hash, Hours20);
            Hash(ref hash, Rate20);
            Hash(ref hash, Total20);
            Hash(ref hash, Holiday20);
            Hash(ref hash, Type20);
            Hash(ref hash, TotalTD20);
            Hash(ref hash, Desc21);
            Hash(ref hash, Hours21);
            Hash(ref hash, Rate21);
            Hash(ref hash, Total21);
            Hash(ref hash, Holiday21);
            Hash(ref hash, Type21);
            Hash(ref hash, TotalTD21);
            Hash(ref hash, Desc22);
            Hash(ref hash, Hours22);
            Hash(ref hash, Rate22);
            Hash(ref hash, Total22);
            Hash(ref hash, Holiday22);
            Hash(ref hash, Type22);
            Hash(ref hash, TotalTD22);
            Hash(ref hash, Desc23);
            Hash(ref hash, Hours23);
            Hash(ref hash, Rate23);
            Hash(ref hash, Total23);
            Hash(ref hash, Holiday23);
            Hash(ref hash, Type23);
            Hash(ref hash, TotalTD23);
            Hash(ref hash, Desc24);
            Hash(ref hash, Hours24);
            Hash(ref hash, Rate24);
            Hash(ref hash, Total24);
            Hash(ref hash, Holiday24);
            Hash(ref hash, Type24);
            Hash(ref hash, TotalTD24);
            Hash(ref hash, Desc25);
            Hash(ref hash, Hours25);
            Hash(ref hash, Rate25);
            Hash(ref hash, Total25);
            Hash(ref hash, Holiday25);
            Hash(ref hash, Type25);
            Hash(ref hash, TotalTD25);
            Hash(ref hash, Desc26);
            Hash(ref hash, Hours26);
            Hash(ref hash, Rate26);
            Hash(ref hash, Total26);
            Hash(ref hash, Holiday26);
            Hash(ref hash, Type26);
            Hash(ref hash, TotalTD26);
            Hash(ref hash, Desc27);
            Hash(ref hash, Hours27);
            Hash(ref hash, Rate27);
            Hash(ref hash, Total27);
            Hash(ref hash, Holiday27);
            Hash(ref hash, Type27);
            Hash(ref hash, TotalTD27);
            Hash(ref hash, Desc28);
            Hash(ref hash, Hours28);
            Hash(ref hash, Rate28);
            Hash(ref hash, Total28);
            Hash(ref hash, Holiday28);
            Hash(ref hash, Type28);
            Hash(ref hash, TotalTD28);
            Hash(ref hash, Desc29);
            Hash(ref hash, Hours29);
            Hash(ref hash, Rate29);
            Hash(ref hash, Total29);
            Hash(ref hash, Holiday29);
            Hash(ref hash, Type29);
            Hash(ref hash, TotalTD29);
            // The group 30 calls end the sequence in the same member order used by the
            // declarations and by Clone. Keeping that order makes it easy to check that no
            // property was left out when groups change.
            Hash(ref hash, Desc30);
            Hash(ref hash, Hours30);
            Hash(ref hash, Rate30);
            Hash(ref hash, Total30);
            Hash(ref hash, Holiday30);
            Hash(ref hash, Type30);
            Hash(ref hash, TotalTD30);
            // Only the final running value is returned, and no base-class hash is combined in, so
            // State plays no part in the result.
            return hash;
        }
    }
}
