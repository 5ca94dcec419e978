/*
 * Maps a category to a nominal code, cost centre and department. B-prefixed flags such as
 * BPayment, BDeduction, BPension and BLoan select which kinds of entry and which scopes the
 * mapping covers.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNlinkSettings
    {
        public string Category { get; set; }
        /// <summary>
        /// Each B flag is a non-nullable bool defaulting to false, so an unset flag reads as off.
        /// </summary>
        public bool BGlobal { get; set; }
        public bool BBalanceSheet { get; set; }
        public bool BProfitLoss { get; set; }
        public bool BDepartmental { get; set; }
        public string NominalCode { get; set; }
        /// <summary>
        /// Cost centre and department appear both as strings and as nullable integer references.
        /// These are separate properties and nothing keeps them in step.
        /// </summary>
        public string CostCentre { get; set; }
        public string Department { get; set; }
        public int? DepartmentRef { get; set; }
        public bool BPayment { get; set; }
        public bool BDeduction { get; set; }
        public bool BCostCentre { get; set; }
        public bool BPension { get; set; }
        public int? CostCentreReference { get; set; }
        public short? CategoryIndex { get; set; }
        public bool BErsNi { get; set; }
        public bool BLoan { get; set; }
        public bool BAttachment { get; set; }
        /// <summary>
        /// OverrideRef and CategoryIndex are optional, while Id always has a value.
        /// </summary>
        public int? OverrideRef { get; set; }
        public int Id { get; set; }
    }
}
