/*
 * Holds one component type record as a plain property bag with no behaviour: flags, nullable
 * amounts and string settings that other code sets and reads. Because the class is partial,
 * further members may be declared elsewhere.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
	public partial class SgtblComponentType
    {
        public int ComponentReference { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The six flags up to OtherAttachFlag are non-nullable bool, so a record whose flags were
        /// never set reads false, not unknown.
        /// </summary>
        public bool TaxFlag { get; set; }
        public bool Nicflag { get; set; }        
        public bool PensnFlag { get; set; }
        public bool Ccaeoflag { get; set; }
        public bool Ctaeoflag { get; set; }
        public bool OtherAttachFlag { get; set; }
        /// <summary>
        /// Nullable doubles let a missing amount stay null instead of becoming 0. Value is stored
        /// on its own and is not derived from Quantity times Rate.
        /// </summary>
        public double? Quantity { get; set; }
        public double? Rate { get; set; }
        public double? Value { get; set; }
        public double? Ytdvalue { get; set; }
        public double? Ytdvolume { get; set; }
        public double? DefaultQuantity { get; set; }
        public double? DefaultRate { get; set; }
        public double? DefaultValue { get; set; }
        public double? TruValue { get; set; }
        public double? TruYtdvalue { get; set; }
        public double? TruYtdvolume { get; set; }
        public double? PrvToBeAccrued { get; set; }
        public string Frequency { get; set; }
        public bool RemoveZeroRecords { get; set; }
        public bool NoMaxLimits { get; set; }
        /// <summary>
        /// MinUnits and MaxUnits are strings, unlike the numeric Limit below, so any numeric
        /// comparison needs parsing by the caller.
        /// </summary>
        public string MinUnits { get; set; }
        public string MaxUnits { get; set; }
        public string Mapping { get; set; }
        public string Type { get; set; }
        public double? Limit { get; set; }
        public string Carry { get; set; }
        public double? MaxYears { get; set; }
        public double? MaxBalance { get; set; }
        /// <summary>
        /// PaymentReference is a string here, whereas SgtblPaymentHistory and SgtblPaymentType hold
        /// it as int, so matching them needs a conversion.
        /// </summary>
        public string PaymentReference { get; set; }
        public bool SourceBasedDed { get; set; }
        public bool AutoEnrolmentFlag { get; set; }
        public bool Copyempdetails { get; set; }
        public bool Copyempbankdetails { get; set; }
        public bool Copyempscons { get; set; }
        public bool CopyempgarnisheeOrders { get; set; }
        public bool CopyempholSchemes { get; set; }
        public bool Apcflag { get; set; }
        public double? Amount { get; set; }
    }
}
