/*
 * Defines the presentation-side mail item shape and its two enums. The AutoMap attribute with
 * ReverseMap tells AutoMapper to map HmrcMailItemDto and HmrcMailItem in both directions, matching
 * members by name. The enums carry explicit numeric values.
 */
using AutoMapper;
using System;
using System.ComponentModel;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public enum FormStateDto
    {
        IncomingStateNone = 0,
        IncomingStateRetrieved = 1,
        IncomingStateApplied = 2,
        IncomingStateDeleted = 3
    }

    /// <summary>
    /// The Description attributes hold short text labels. IncomingFormP6 uses the label "P6/P6B",
    /// and IncomingFormAR and IncomingFormNOT use the words "Reminder" and "Notice" rather than
    /// their codes.
    /// </summary>
    public enum FormCategoryDto
    {
        [Description("All")]
        IncomingFormAll = 0,
        [Description("P6/P6B")]
        IncomingFormP6 = 1,
        [Description("P9")]
        IncomingFormP9 = 2,
        [Description("SL1")]
        IncomingFormSL1 = 3,
        [Description("SL2")]
        IncomingFormSL2 = 4,
        [Description("Reminder")]
        IncomingFormAR = 5,
        [Description("Notice")]
        IncomingFormNOT = 6,
        [Description("RTI")]
        IncomingFormRTI = 7,

        [Description("PGL1")]
        IncomingFormPGL1 = 8,
        [Description("PGL2")]
        IncomingFormPGL2 = 9
    }

    [AutoMap(typeof(HmrcMailItem), ReverseMap = true)]
    public class HmrcMailItemDto
    {
        public string Subject { get; set; }
        public string NiNumber { get; set; }
        public DateTime IssueDate { get; set; }
        public FormCategoryDto FormCategory { get; set; }
        public int Id { get; set; }
        public FormStateDto FormState { get; set; }
        public string PayrollID { get; set; }
        /// <summary>
        /// Typed as object, so AutoMapper copies it as is without any conversion.
        /// </summary>
        public object ESubMailItem { get; set; }
    }
}
