/*
 * Holds a flat, fixed-shape record of 211 settable values: a NumItems count plus thirty numbered
 * slots, each made of the same seven properties, Desc, Hours, Rate, Total, Holiday, Type and
 * TotalTD. Callers build an instance around a State object and fill the properties through their
 * setters, and the class computes nothing from them. Clone copies all 211 values onto a new
 * instance built on the same State. GetHashCode feeds the same 211 values through Hash in a fixed
 * order, starting from 37. EntityType ties every instance to ViewDeductionAnalysisEntity, whatever
 * it holds.
 */
using System;

namespace SDK.DomainServices.Projections
{
   /// <summary>
   /// Projection of the "ViewDeductionAnalysis" entity.
   /// </summary>
   public class ViewDeductionAnalysisProjection
                 : BaseProjectedDomainEntity<ViewDeductionAnalysisIdentifier>
   {
      /// <summary>
      /// Only passes the state on to the base class. All line values start as null until a caller
      /// sets them.
      /// </summary>
      public ViewDeductionAnalysisProjection(SDK.DomainServices.Interfaces.IState state)
         : base(state)
      {
      }

      /// <summary>
      /// Reports the entity type that this projection stands for. The base class receives it
      /// through this override rather than through the constructor.
      /// </summary>
      public override Type EntityType
      {
         // The getter has no backing field and reads nothing from State or from the slots, so
         // every instance, a clone included, reports the same type however its properties are
         // filled.
         get
         {
            // typeof names one fixed type here, so a derived class that does not override
            // EntityType still reports ViewDeductionAnalysisEntity and nothing tied to its own
            // class.
            return typeof(ViewDeductionAnalysisEntity);
         }
      }

      /// <summary>
      /// Returns a new projection that shares this instance's State object but holds its own copy
      /// of every property. Double? and Int16? are value types, so editing a number on the clone
      /// never touches the original. Strings are immutable, so sharing them between the two is
      /// harmless.
      /// </summary>
      public override Object Clone()
      {
         // The clone is built on the same State reference, not on a copy of it. Anything reached
         // through State is therefore shared by the original and the clone.
         return new ViewDeductionAnalysisProjection(State)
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
            TotalTD30 = TotalTD30
         };
      }

      /// <summary>
      /// Folds every property into one value, starting from the seed 37. The running value is
      /// passed by reference, so each call builds on the result of the one before it. Reordering
      /// these calls changes the hash even when no property value changes.
      /// </summary>
      public override int GetHashCode()
      {
         // Every value read below comes from a settable property, so the result can change
         // whenever any of the 211 properties is given a different value. An instance used as a
         // key in a Dictionary or HashSet and then edited stays filed under the hash it had when
         // added, so lookups for it can miss; edit a copy from Clone instead, or remove the
         // instance and add it again.
         var hash = 37;
         // NumItems goes in first, and then each line in slot order. All thirty slots are hashed
         // whatever NumItems holds, so filling or clearing an unused slot still changes the hash.
         Hash(ref hash, NumItems);
         // Each slot is folded in the same field order as in Clone and in the property list: Desc,
         // Hours, Rate, Total, Holiday, Type, TotalTD. A property added to the class must be added
         // here too, or two projections that differ only in that property will hash alike.
         Hash(ref hash, Desc1);
         // Hours1 through Holiday1 and TotalTD1 are Double?, while Desc1 and Type1 are String and
         // NumItems is Int16?, so Hash is called with three different argument types; which
         // signature serves each call is settled at compile time by the declared property type,
         // not by the runtime value.
         Hash(ref hash, Hours1);
         // Properties are read through their virtual getters, so if a derived class overrides
         // Rate1 or any other property, the value hashed here is the one the override returns.
         Hash(ref hash, Rate1);
         Hash(ref hash, Total1);
         Hash(ref hash, Holiday1);
         Hash(ref hash, Type1);
         Hash(ref hash, TotalTD1);
         // Slot 2 starts here. Counting NumItems as value 1, the Desc of slot k is value number 7
         // × k − 5 and its TotalTD is value 7 × k + 1, so Desc2 is the 9th value folded and
         // TotalTD2 the 15th.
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
         // Slot 10 begins at value 65 (7 × 10 − 5) and ends with TotalTD10 at value 71.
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
         // Slot 15 covers values 100 through 106.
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
         // Slot 20 covers values 135 through 141.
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
         // Slot 25 covers values 170 through 176.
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
         // Desc30 is value 205. With TotalTD30 the fold reaches 211 values, the same count as the
         // assignments in Clone.
         Hash(ref hash, Desc30);
         Hash(ref hash, Hours30);
         Hash(ref hash, Rate30);
         Hash(ref hash, Total30);
         Hash(ref hash, Holiday30);
         Hash(ref hash, Type30);
         // TotalTD30 is the last value folded in. If the number of slots changes, this method,
         // Clone and the property list must all change together.
         Hash(ref hash, TotalTD30);
         // The running value is returned as Hash left it, and nothing here reduces or remixes it.
         // State plays no part in the input. Two projections built on different State objects that
         // hold equal values in all 211 properties pass identical arguments in identical order, so
         // they get the same result whenever Hash depends only on its arguments.
         return hash;
      }

      #region Properties
      /// <summary>
      /// Nothing in this class ties NumItems to the thirty slots. It is neither checked against
      /// them nor used to limit them, and slots past NumItems are still copied and hashed. Int16?
      /// allows null as well as any short value.
      /// </summary>
      public virtual Int16? NumItems
      {
         // Arithmetic on a short promotes to int, so NumItems + 1 is an int? and needs a cast to
         // be stored back. In an unchecked context, (short)(32767 + 1) wraps to −32768.
         get;
         // The setter accepts anything, so 0, −1 or 45 is stored as given even though there are
         // thirty slots. A caller that walks the slots by NumItems gets no bound from this class.
         set;
      }
      /// <summary>
      /// Slot 1 of 30. Each slot is seven loose properties rather than an element of a collection,
      /// so the slot number is part of every property name.
      /// </summary>
      public virtual String Desc1
      {
         // Clone always builds a plain ViewDeductionAnalysisProjection. When a derived class
         // overrides Desc1 or any other property, the clone receives the value read through that
         // override but stores it in this class's own auto-property, and the clone is not of the
         // derived type.
         get;
         // Null, an empty string and whitespace are all stored as given. Nothing trims or
         // normalizes the text before Clone copies it or GetHashCode hashes it.
         set;
      }
      /// <summary>
      /// Hours, rate, total, holiday amount and year-to-date total are nullable doubles. Null is a
      /// separate state from zero and survives both Clone and GetHashCode unchanged.
      /// </summary>
      public virtual Double? Hours1
      {
         // Hours1 carries no unit or range here, and a negative or fractional value is stored
         // unchanged.
         get;
         // Double? also admits NaN and the infinities. The setter does not reject them, so they
         // pass through Clone as they are.
         set;
      }
      /// <summary>
      /// Rate1 is independent of Hours1, and setting one never changes the other.
      /// </summary>
      public virtual Double? Rate1
      {
         get;
         set;
      }
      /// <summary>
      /// Total1 is not computed from Hours1 and Rate1. Setting Hours1 to 2 and Rate1 to 10 leaves
      /// Total1 at whatever it held before, so on a fresh instance it stays null until a caller
      /// sets it to 20 or to any other value.
      /// </summary>
      public virtual Double? Total1
      {
         get;
         set;
      }
      /// <summary>
      /// Holiday1 is a number of its own. Nothing adds it into Total1 or TotalTD1.
      /// </summary>
      public virtual Double? Holiday1
      {
         get;
         set;
      }
      /// <summary>
      /// Type is free text. This class places no limit on its values.
      /// </summary>
      public virtual String Type1
      {
         // Type1 and Desc1 are both String but are separate values. Clone and GetHashCode keep
         // each in its own position: Desc first within the slot and Type sixth.
         get;
         set;
      }
      /// <summary>
      /// Year-to-date total for slot 1. This class never derives it from Total1 or any other value;
      /// it holds whatever the caller sets.
      /// </summary>
      public virtual Double? TotalTD1
      {
         // As the seventh and last property of slot 1, TotalTD1 is value 8 in hash order, just
         // before Desc2.
         get;
         set;
      }
      /// <summary>
      /// Slot 2 repeats the seven properties of slot 1 with the same types and the same lack of
      /// checks, and so does every slot through 30. A change to one slot's property type should be
      /// made in all thirty to keep the slots alike in Clone and GetHashCode.
      /// </summary>
      public virtual String Desc2
      {
         get;
         set;
      }
      public virtual Double? Hours2
      {
         get;
         set;
      }
      public virtual Double? Rate2
      {
         get;
         set;
      }
      /// <summary>
      /// As in slot 1, nothing relates Total2 to Hours2 or Rate2.
      /// </summary>
      public virtual Double? Total2
      {
         get;
         set;
      }
      public virtual Double? Holiday2
      {
         get;
         set;
      }
      public virtual String Type2
      {
         get;
         set;
      }
      public virtual Double? TotalTD2
      {
         get;
         set;
      }
      public virtual String Desc3
      {
         get;
         set;
      }
      public virtual Double? Hours3
      {
         get;
         set;
      }
      public virtual Double? Rate3
      {
         get;
         set;
      }
      public virtual Double? Total3
      {
         get;
         set;
      }
      public virtual Double? Holiday3
      {
         get;
         set;
      }
      public virtual String Type3
      {
         get;
         set;
      }
      public virtual Double? TotalTD3
      {
         get;
         set;
      }
      public virtual String Desc4
      {
         get;
         set;
      }
      public virtual Double? Hours4
      {
         get;
         set;
      }
      public virtual Double? Rate4
      {
         get;
         set;
      }
      public virtual Double? Total4
      {
         get;
         set;
      }
      public virtual Double? Holiday4
      {
         get;
         set;
      }
      public virtual String Type4
      {
         get;
         set;
      }
      public virtual Double? TotalTD4
      {
         get;
         set;
      }
      public virtual String Desc5
      {
         get;
         set;
      }
      public virtual Double? Hours5
      {
         get;
         set;
      }
      /// <summary>
      /// In C# a lifted comparison such as Rate5 &gt; 0 is false when Rate5 is null, and Rate5 *
      /// Hours5 is null if either operand is null. A caller deriving Total5 from these gets null
      /// rather than zero.
      /// </summary>
      public virtual Double? Rate5
      {
         get;
         set;
      }
      public virtual Double? Total5
      {
         get;
         set;
      }
      public virtual Double? Holiday5
      {
         get;
         set;
      }
      public virtual String Type5
      {
         get;
         set;
      }
      public virtual Double? TotalTD5
      {
         get;
         set;
      }
      public virtual String Desc6
      {
         get;
         set;
      }
      public virtual Double? Hours6
      {
         get;
         set;
      }
      public virtual Double? Rate6
      {
         get;
         set;
      }
      public virtual Double? Total6
      {
         get;
         set;
      }
      public virtual Double? Holiday6
      {
         get;
         set;
      }
      public virtual String Type6
      {
         get;
         set;
      }
      public virtual Double? TotalTD6
      {
         get;
         set;
      }
      public virtual String Desc7
      {
         get;
         set;
      }
      public virtual Double? Hours7
      {
         get;
         set;
      }
      public virtual Double? Rate7
      {
         get;
         set;
      }
      public virtual Double? Total7
      {
         get;
         set;
      }
      public virtual Double? Holiday7
      {
         get;
         set;
      }
      public virtual String Type7
      {
         get;
         set;
      }
      public virtual Double? TotalTD7
      {
         get;
         set;
      }
      public virtual String Desc8
      {
         get;
         set;
      }
      public virtual Double? Hours8
      {
         get;
         set;
      }
      public virtual Double? Rate8
      {
         get;
         set;
      }
      public virtual Double? Total8
      {
         get;
         set;
      }
      public virtual Double? Holiday8
      {
         get;
         set;
      }
      public virtual String Type8
      {
         get;
         set;
      }
      public virtual Double? TotalTD8
      {
         get;
         set;
      }
      public virtual String Desc9
      {
         get;
         set;
      }
      public virtual Double? Hours9
      {
         get;
         set;
      }
      public virtual Double? Rate9
      {
         get;
         set;
      }
      public virtual Double? Total9
      {
         get;
         set;
      }
      public virtual Double? Holiday9
      {
         get;
         set;
      }
      public virtual String Type9
      {
         get;
         set;
      }
      public virtual Double? TotalTD9
      {
         get;
         set;
      }
      /// <summary>
      /// The class gives no slot a special meaning. Reading Desc10 while NumItems is below 10
      /// simply returns whatever was last set there, or null if nothing was.
      /// </summary>
      public virtual String Desc10
      {
         get;
         set;
      }
      public virtual Double? Hours10
      {
         get;
         set;
      }
      public virtual Double? Rate10
      {
         get;
         set;
      }
      public virtual Double? Total10
      {
         get;
         set;
      }
      public virtual Double? Holiday10
      {
         get;
         set;
      }
      public virtual String Type10
      {
         get;
         set;
      }
      public virtual Double? TotalTD10
      {
         get;
         set;
      }
      public virtual String Desc11
      {
         get;
         set;
      }
      public virtual Double? Hours11
      {
         get;
         set;
      }
      public virtual Double? Rate11
      {
         get;
         set;
      }
      public virtual Double? Total11
      {
         get;
         set;
      }
      public virtual Double? Holiday11
      {
         get;
         set;
      }
      public virtual String Type11
      {
         get;
         set;
      }
      public virtual Double? TotalTD11
      {
         get;
         set;
      }
      public virtual String Desc12
      {
         get;
         set;
      }
      public virtual Double? Hours12
      {
         get;
         set;
      }
      public virtual Double? Rate12
      {
         get;
         set;
      }
      public virtual Double? Total12
      {
         get;
         set;
      }
      public virtual Double? Holiday12
      {
         get;
         set;
      }
      public virtual String Type12
      {
         get;
         set;
      }
      public virtual Double? TotalTD12
      {
         get;
         set;
      }
      public virtual String Desc13
      {
         get;
         set;
      }
      public virtual Double? Hours13
      {
         get;
         set;
      }
      public virtual Double? Rate13
      {
         get;
         set;
      }
      public virtual Double? Total13
      {
         get;
         set;
      }
      public virtual Double? Holiday13
      {
         get;
         set;
      }
      public virtual String Type13
      {
         get;
         set;
      }
      public virtual Double? TotalTD13
      {
         get;
         set;
      }
      public virtual String Desc14
      {
         get;
         set;
      }
      public virtual Double? Hours14
      {
         get;
         set;
      }
      public virtual Double? Rate14
      {
         get;
         set;
      }
      public virtual Double? Total14
      {
         get;
         set;
      }
      public virtual Double? Holiday14
      {
         get;
         set;
      }
      public virtual String Type14
      {
         get;
         set;
      }
      public virtual Double? TotalTD14
      {
         get;
         set;
      }
      /// <summary>
      /// Null and an empty string are different values here. Clone keeps the difference, and each
      /// one is passed to Hash as it is.
      /// </summary>
      public virtual String Desc15
      {
         get;
         set;
      }
      public virtual Double? Hours15
      {
         get;
         set;
      }
      public virtual Double? Rate15
      {
         get;
         set;
      }
      public virtual Double? Total15
      {
         get;
         set;
      }
      public virtual Double? Holiday15
      {
         get;
         set;
      }
      public virtual String Type15
      {
         get;
         set;
      }
      public virtual Double? TotalTD15
      {
         get;
         set;
      }
      public virtual String Desc16
      {
         get;
         set;
      }
      public virtual Double? Hours16
      {
         get;
         set;
      }
      public virtual Double? Rate16
      {
         get;
         set;
      }
      public virtual Double? Total16
      {
         get;
         set;
      }
      public virtual Double? Holiday16
      {
         get;
         set;
      }
      public virtual String Type16
      {
         get;
         set;
      }
      public virtual Double? TotalTD16
      {
         get;
         set;
      }
      public virtual String Desc17
      {
         get;
         set;
      }
      public virtual Double? Hours17
      {
         get;
         set;
      }
      public virtual Double? Rate17
      {
         get;
         set;
      }
      public virtual Double? Total17
      {
         get;
         set;
      }
      public virtual Double? Holiday17
      {
         get;
         set;
      }
      public virtual String Type17
      {
         get;
         set;
      }
      public virtual Double? TotalTD17
      {
         get;
         set;
      }
      public virtual String Desc18
      {
         get;
         set;
      }
      public virtual Double? Hours18
      {
         get;
         set;
      }
      public virtual Double? Rate18
      {
         get;
         set;
      }
      public virtual Double? Total18
      {
         get;
         set;
      }
      public virtual Double? Holiday18
      {
         get;
         set;
      }
      public virtual String Type18
      {
         get;
         set;
      }
      public virtual Double? TotalTD18
      {
         get;
         set;
      }
      public virtual String Desc19
      {
         get;
         set;
      }
      public virtual Double? Hours19
      {
         get;
         set;
      }
      public virtual Double? Rate19
      {
         get;
         set;
      }
      public virtual Double? Total19
      {
         get;
         set;
      }
      public virtual Double? Holiday19
      {
         get;
         set;
      }
      public virtual String Type19
      {
         get;
         set;
      }
      public virtual Double? TotalTD19
      {
         get;
         set;
      }
      public virtual String Desc20
      {
         get;
         set;
      }
      public virtual Double? Hours20
      {
         get;
         set;
      }
      public virtual Double? Rate20
      {
         get;
         set;
      }
      public virtual Double? Total20
      {
         get;
         set;
      }
      public virtual Double? Holiday20
      {
         get;
         set;
      }
      public virtual String Type20
      {
         get;
         set;
      }
      /// <summary>
      /// TotalTD20 is value 141 in hash order, the last of slot 20.
      /// </summary>
      public virtual Double? TotalTD20
      {
         get;
         set;
      }
      public virtual String Desc21
      {
         get;
         set;
      }
      public virtual Double? Hours21
      {
         get;
         set;
      }
      public virtual Double? Rate21
      {
         get;
         set;
      }
      public virtual Double? Total21
      {
         get;
         set;
      }
      public virtual Double? Holiday21
      {
         get;
         set;
      }
      public virtual String Type21
      {
         get;
         set;
      }
      public virtual Double? TotalTD21
      {
         get;
         set;
      }
      public virtual String Desc22
      {
         get;
         set;
      }
      public virtual Double? Hours22
      {
         get;
         set;
      }
      public virtual Double? Rate22
      {
         get;
         set;
      }
      public virtual Double? Total22
      {
         get;
         set;
      }
      public virtual Double? Holiday22
      {
         get;
         set;
      }
      public virtual String Type22
      {
         get;
         set;
      }
      public virtual Double? TotalTD22
      {
         get;
         set;
      }
      public virtual String Desc23
      {
         get;
         set;
      }
      public virtual Double? Hours23
      {
         get;
         set;
      }
      public virtual Double? Rate23
      {
         get;
         set;
      }
      public virtual Double? Total23
      {
         get;
         set;
      }
      public virtual Double? Holiday23
      {
         get;
         set;
      }
      public virtual String Type23
      {
         get;
         set;
      }
      public virtual Double? TotalTD23
      {
         get;
         set;
      }
      public virtual String Desc24
      {
         get;
         set;
      }
      public virtual Double? Hours24
      {
         get;
         set;
      }
      public virtual Double? Rate24
      {
         get;
         set;
      }
      /// <summary>
      /// These are binary doubles, so a Total24 computed by a caller as 0.1 + 0.2 is stored as
      /// 0.30000000000000004, a different Double value from 0.3.
      /// </summary>
      public virtual Double? Total24
      {
         get;
         set;
      }
      public virtual Double? Holiday24
      {
         get;
         set;
      }
      public virtual String Type24
      {
         get;
         set;
      }
      public virtual Double? TotalTD24
      {
         get;
         set;
      }
      public virtual String Desc25
      {
         get;
         set;
      }
      public virtual Double? Hours25
      {
         get;
         set;
      }
      public virtual Double? Rate25
      {
         get;
         set;
      }
      public virtual Double? Total25
      {
         get;
         set;
      }
      public virtual Double? Holiday25
      {
         get;
         set;
      }
      public virtual String Type25
      {
         get;
         set;
      }
      public virtual Double? TotalTD25
      {
         get;
         set;
      }
      public virtual String Desc26
      {
         get;
         set;
      }
      public virtual Double? Hours26
      {
         get;
         set;
      }
      public virtual Double? Rate26
      {
         get;
         set;
      }
      public virtual Double? Total26
      {
         get;
         set;
      }
      public virtual Double? Holiday26
      {
         get;
         set;
      }
      public virtual String Type26
      {
         get;
         set;
      }
      public virtual Double? TotalTD26
      {
         get;
         set;
      }
      public virtual String Desc27
      {
         get;
         set;
      }
      public virtual Double? Hours27
      {
         get;
         set;
      }
      public virtual Double? Rate27
      {
         get;
         set;
      }
      public virtual Double? Total27
      {
         get;
         set;
      }
      public virtual Double? Holiday27
      {
         get;
         set;
      }
      public virtual String Type27
      {
         get;
         set;
      }
      public virtual Double? TotalTD27
      {
         get;
         set;
      }
      public virtual String Desc28
      {
         get;
         set;
      }
      public virtual Double? Hours28
      {
         get;
         set;
      }
      public virtual Double? Rate28
      {
         get;
         set;
      }
      public virtual Double? Total28
      {
         get;
         set;
      }
      public virtual Double? Holiday28
      {
         get;
         set;
      }
      public virtual String Type28
      {
         get;
         set;
      }
      public virtual Double? TotalTD28
      {
         get;
         set;
      }
      /// <summary>
      /// Desc29 is value 198 in hash order, and TotalTD29 is value 204.
      /// </summary>
      public virtual String Desc29
      {
         get;
         set;
      }
      public virtual Double? Hours29
      {
         get;
         set;
      }
      public virtual Double? Rate29
      {
         get;
         set;
      }
      public virtual Double? Total29
      {
         get;
         set;
      }
      public virtual Double? Holiday29
      {
         get;
         set;
      }
      public virtual String Type29
      {
         get;
         set;
      }
      public virtual Double? TotalTD29
      {
         get;
         set;
      }
      /// <summary>
      /// Slot 30 is the last slot. There is no thirty-first, so data beyond thirty lines has
      /// nowhere to go in this projection.
      /// </summary>
      public virtual String Desc30
      {
         get;
         set;
      }
      public virtual Double? Hours30
      {
         get;
         set;
      }
      public virtual Double? Rate30
      {
         get;
         set;
      }
      /// <summary>
      /// With ==, two Double? values that are both null compare equal, but two NaN values do not,
      /// so NaN in Total30 never equals itself under that operator.
      /// </summary>
      public virtual Double? Total30
      {
         get;
         set;
      }
      /// <summary>
      /// Holiday30 is copied and hashed exactly like the other doubles of the slot and gets no
      /// treatment of its own.
      /// </summary>
      public virtual Double? Holiday30
      {
         get;
         set;
      }
      /// <summary>
      /// Type30 is value 210 in hash order, the last string folded in.
      /// </summary>
      public virtual String Type30
      {
         get;
         set;
      }
      /// <summary>
      /// TotalTD30 is value 211, the final property both read by GetHashCode and assigned in Clone.
      /// </summary>
      public virtual Double? TotalTD30
      {
         get;
         // Like every setter in the class, this one stores the value and nothing else. No other
         // property, count or hash is updated at the moment of assignment.
         set;
      }
      #endregion
   }
}
