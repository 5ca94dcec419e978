/*
 * Stores one custom report definition: a key, a description and a fixed grid of nullable int
 * slots, each holding a type reference. There are 49 PayTypeRef, 49 DedTypeRef, 14 AttTypeRef and
 * 10 LoanTypeRef slots, each a separate property rather than an array, so code covering every slot
 * must name each one, and adding a slot means adding a property. A null slot holds no reference.
 * Nothing in the class keeps the filled slots in order, free of gaps or free of repeats.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblCustomReport Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblCustomReport
    {
        /// <summary>
        /// SgtblCustomReport Id.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// SgtblCustomReport Description.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// PayTypeRef1 to PayTypeRef49 run unbroken; the slot number lives only in the property
        /// name, so if names are sorted as text, PayTypeRef10 comes before PayTypeRef2, and the
        /// number must be parsed to get the order 1, 2, …, 10.
        /// </summary>
        public int? PayTypeRef1 { get; set; }
        public int? PayTypeRef2 { get; set; }
        public int? PayTypeRef3 { get; set; }
        public int? PayTypeRef4 { get; set; }
        public int? PayTypeRef5 { get; set; }
        public int? PayTypeRef6 { get; set; }
        public int? PayTypeRef7 { get; set; }
        public int? PayTypeRef8 { get; set; }
        public int? PayTypeRef9 { get; set; }
        public int? PayTypeRef10 { get; set; }
        public int? PayTypeRef11 { get; set; }
        public int? PayTypeRef12 { get; set; }
        public int? PayTypeRef13 { get; set; }
        public int? PayTypeRef14 { get; set; }
        public int? PayTypeRef15 { get; set; }
        public int? PayTypeRef16 { get; set; }
        public int? PayTypeRef17 { get; set; }
        public int? PayTypeRef18 { get; set; }
        public int? PayTypeRef19 { get; set; }
        public int? PayTypeRef20 { get; set; }
        public int? PayTypeRef21 { get; set; }
        public int? PayTypeRef22 { get; set; }
        public int? PayTypeRef23 { get; set; }
        public int? PayTypeRef24 { get; set; }
        public int? PayTypeRef25 { get; set; }
        public int? PayTypeRef26 { get; set; }
        public int? PayTypeRef27 { get; set; }
        public int? PayTypeRef28 { get; set; }
        public int? PayTypeRef29 { get; set; }
        public int? PayTypeRef30 { get; set; }
        public int? PayTypeRef31 { get; set; }
        public int? PayTypeRef32 { get; set; }
        public int? PayTypeRef33 { get; set; }
        public int? PayTypeRef34 { get; set; }
        public int? PayTypeRef35 { get; set; }
        public int? PayTypeRef36 { get; set; }
        public int? PayTypeRef37 { get; set; }
        public int? PayTypeRef38 { get; set; }
        public int? PayTypeRef39 { get; set; }
        public int? PayTypeRef40 { get; set; }
        public int? PayTypeRef41 { get; set; }
        public int? PayTypeRef42 { get; set; }
        public int? PayTypeRef43 { get; set; }
        public int? PayTypeRef44 { get; set; }
        public int? PayTypeRef45 { get; set; }
        public int? PayTypeRef46 { get; set; }
        public int? PayTypeRef47 { get; set; }
        public int? PayTypeRef48 { get; set; }
        /// <summary>
        /// PayTypeRef49 is the last pay slot, so a fiftieth pay reference has nowhere to be stored.
        /// </summary>
        public int? PayTypeRef49 { get; set; }
        /// <summary>
        /// DedTypeRef1 to DedTypeRef49 match the pay slots one for one in count, so one loop over 1
        /// to 49 can build either name from the same index; for example, index 7 gives PayTypeRef7
        /// and DedTypeRef7.
        /// </summary>
        public int? DedTypeRef1 { get; set; }
        public int? DedTypeRef2 { get; set; }
        public int? DedTypeRef3 { get; set; }
        public int? DedTypeRef4 { get; set; }
        public int? DedTypeRef5 { get; set; }
        public int? DedTypeRef6 { get; set; }
        public int? DedTypeRef7 { get; set; }
        public int? DedTypeRef8 { get; set; }
        public int? DedTypeRef9 { get; set; }
        public int? DedTypeRef10 { get; set; }
        public int? DedTypeRef11 { get; set; }
        public int? DedTypeRef12 { get; set; }
        public int? DedTypeRef13 { get; set; }
        public int? DedTypeRef14 { get; set; }
        public int? DedTypeRef15 { get; set; }
        public int? DedTypeRef16 { get; set; }
        public int? DedTypeRef17 { get; set; }
        public int? DedTypeRef18 { get; set; }
        public int? DedTypeRef19 { get; set; }
        public int? DedTypeRef20 { get; set; }
        public int? DedTypeRef21 { get; set; }
        public int? DedTypeRef22 { get; set; }
        public int? DedTypeRef23 { get; set; }
        public int? DedTypeRef24 { get; set; }
        public int? DedTypeRef25 { get; set; }
        public int? DedTypeRef26 { get; set; }
        public int? DedTypeRef27 { get; set; }
        public int? DedTypeRef28 { get; set; }
        public int? DedTypeRef29 { get; set; }
        public int? DedTypeRef30 { get; set; }
        public int? DedTypeRef31 { get; set; }
        public int? DedTypeRef32 { get; set; }
        public int? DedTypeRef33 { get; set; }
        public int? DedTypeRef34 { get; set; }
        public int? DedTypeRef35 { get; set; }
        public int? DedTypeRef36 { get; set; }
        public int? DedTypeRef37 { get; set; }
        public int? DedTypeRef38 { get; set; }
        public int? DedTypeRef39 { get; set; }
        public int? DedTypeRef40 { get; set; }
        public int? DedTypeRef41 { get; set; }
        public int? DedTypeRef42 { get; set; }
        public int? DedTypeRef43 { get; set; }
        public int? DedTypeRef44 { get; set; }
        public int? DedTypeRef45 { get; set; }
        public int? DedTypeRef46 { get; set; }
        public int? DedTypeRef47 { get; set; }
        public int? DedTypeRef48 { get; set; }
        public int? DedTypeRef49 { get; set; }
        /// <summary>
        /// Only AttTypeRef1 to AttTypeRef11 are declared here; slots 12 to 14 come after the loan
        /// slots, so any code that relies on declaration order sees the AttTypeRef numbers broken
        /// up by LoanTypeRef1 to LoanTypeRef10.
        /// </summary>
        public int? AttTypeRef1 { get; set; }
        public int? AttTypeRef2 { get; set; }
        public int? AttTypeRef3 { get; set; }
        public int? AttTypeRef4 { get; set; }
        public int? AttTypeRef5 { get; set; }
        public int? AttTypeRef6 { get; set; }
        public int? AttTypeRef7 { get; set; }
        public int? AttTypeRef8 { get; set; }
        public int? AttTypeRef9 { get; set; }
        public int? AttTypeRef10 { get; set; }
        public int? AttTypeRef11 { get; set; }
        /// <summary>
        /// LoanTypeRef1 to LoanTypeRef10 are the only loan slots, so an eleventh loan reference has
        /// no property to go in.
        /// </summary>
        public int? LoanTypeRef1 { get; set; }
        public int? LoanTypeRef2 { get; set; }
        public int? LoanTypeRef3 { get; set; }
        public int? LoanTypeRef4 { get; set; }
        public int? LoanTypeRef5 { get; set; }
        public int? LoanTypeRef6 { get; set; }
        public int? LoanTypeRef7 { get; set; }
        public int? LoanTypeRef8 { get; set; }
        public int? LoanTypeRef9 { get; set; }
        public int? LoanTypeRef10 { get; set; }
        /// <summary>
        /// AttTypeRef12 to AttTypeRef14 complete the AttTypeRef set begun above, giving 14 in
        /// total; a count taken only from the unbroken run above would stop at 11.
        /// </summary>
        public int? AttTypeRef12 { get; set; }
        public int? AttTypeRef13 { get; set; }
        public int? AttTypeRef14 { get; set; }
    }
}
