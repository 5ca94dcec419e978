/*
 * Defines the XML-serialised log kept for a pension provider. PensionLog groups lists of exports,
 * provider name/value settings, committed and temporary employee records, and worker groups.
 * ExportLogData carries each export's status, from which HasBeenProcessed is derived.
 * EmployeeLogData records what was sent for each employee, and XmlSerializer's Specified
 * convention decides which of its optional values are written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision.Interfaces
{
    public enum ExportStatus
    {
        Pending,
        Accepted,
        Rejected
    }

    public struct ExportLogData
    {
        /// <summary>
        /// True once an export is Accepted or Rejected; it is computed from ExportStatus and so is
        /// not serialised.
        /// </summary>
        [XmlIgnore]
        public bool HasBeenProcessed { get { return ExportStatus != ExportStatus.Pending; } }
        /// <remarks>
        /// Must be explicit due to backwards compatibility with the older files.
        /// </remarks>
        [XmlAttribute("GroupID")]
        public int ExportGroupID { get; set; }

        /// <remarks>
        /// Must be explicit due to backwards compatibility with the older files.
        /// </remarks>
        [XmlAttribute("ID")]
        public int ExportID { get; set; }

        /// <remarks>
        /// Must be explicit due to backwards compatibility with the older files.
        /// </remarks>
        [XmlAttribute("Desc")]
        public string Description { get; set; }

        /// <remarks>
        /// Must be explicit due to backwards compatibility with the older files.
        /// </remarks>
        [XmlAttribute("Path")]
        public string FilePath { get; set; }

        /// <remarks>
        /// Exports lower the main log, we need to store the state of the export...
        /// </remarks>
        [XmlAttribute("Status")]
        public ExportStatus ExportStatus { get; set; }

        /// <summary>
        /// DataType date makes XmlSerializer write only the date part, dropping any time of day.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime PeriodStart { get; set; }

        [XmlAttribute]
        public DateTime CreateDate { get; set; }
        
        /// <summary>
        /// Not persisted, so it is false after every load until code sets it.
        /// </summary>
        [XmlIgnore]
        public bool CanEditExportStatus { get; set; }
    }

    public struct ProviderLogData
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
    }

    public struct EmployeeLogData
    {
        /// <summary>
        /// Matches on export ID and PayId and ignores Scheme, whereas SameSchemeEmployee ignores
        /// the export ID. The PayId comparison is ordinal, so a difference in case makes two
        /// records differ.
        /// </summary>
        public bool BelongsToSameExportFile(EmployeeLogData other)
        {
            return ExportID == other.ExportID && PayId == other.PayId;
        }

        public bool SameSchemeEmployee(EmployeeLogData other)
        {
            return Scheme == other.Scheme && PayId == other.PayId;
        }

        [XmlAttribute]
        public int ExportID { get; set; }
        [XmlAttribute]
        public string Scheme { get; set; }
        [XmlAttribute]
        public string PayId { get; set; }

        /// <summary>
        /// XmlSerializer omits this attribute when DateOfBirthSpecified is false and sets that flag
        /// when the attribute is present on reading.
        /// </summary>
        [XmlAttribute("DoB", DataType = "date")]
        public DateTime DateOfBirth { get; set; }
        [XmlIgnore]
        public bool DateOfBirthSpecified { get; set; }
        
        [XmlAttribute]
        public Frequency PayFreq { get; set; }

        [XmlAttribute(DataType = "date")]
        public DateTime PeriodStart { get; set; }
        
        [XmlAttribute]
        public string Group { get; set; }
        
        [XmlAttribute]
        public string PaySrc { get; set; }
        
        /// <summary>
        /// Like the other decimal attributes below, this value is written only when its paired
        /// Specified flag is true, so an unknown amount is left out instead of being saved as 0.
        /// </summary>
        [XmlAttribute]
        public decimal PenEarnings { get; set; }
        [XmlIgnore]
        public bool PenEarningsSpecified { get; set; }
        
        [XmlAttribute]
        public decimal EerContrib { get; set; }
        [XmlIgnore]
        public bool EerContribSpecified { get; set; }
        
        [XmlAttribute]
        public decimal EeeContrib { get; set; }
        [XmlIgnore]
        public bool EeeContribSpecified { get; set; }
        
        [XmlAttribute]
        public decimal PenEarningsAdjust { get; set; }
        [XmlIgnore]
        public bool PenEarningsAdjustSpecified { get; set; }
        
        [XmlAttribute]
        public decimal EerContribAdjust { get; set; }
        [XmlIgnore]
        public bool EerContribAdjustSpecified { get; set; }
        
        [XmlAttribute]
        public decimal EeeContribAdjust { get; set; }
        [XmlIgnore]
        public bool EeeContribAdjustSpecified { get; set; }

        /// <summary>
        /// True when either contribution adjustment was supplied or is positive; PenEarningsAdjust
        /// plays no part. Example: EerContribAdjust = 5.00 with no flag set still counts, while
        /// -3.00 counts only if EerContribAdjustSpecified is set.
        /// </summary>
        [XmlIgnore]
        public bool HasAdjustments
        {
            get
            {
                return EerContribAdjustSpecified || EeeContribAdjustSpecified
                       || EerContribAdjust > 0.00m || EeeContribAdjust > 0.00m;
            }
        }
    }

    public class WorkerGroup
    {
        /// <summary>
        /// Starts every string empty rather than null, so a new group writes all four attributes.
        /// </summary>
        public WorkerGroup()
        {
            PayId = "";
            PeriodStart = 0L;
            Group = "";
            PaymentSource = "";
        }

        [XmlAttribute]
        public long PeriodStart { get; set; }
        [XmlAttribute]
        public string PayId { get; set; }
        [XmlAttribute]
        public string Group { get; set; }
        [XmlAttribute]
        public string PaymentSource { get; set; }
    }

    public class PensionLog
    {
        /// <summary>
        /// Starts every list empty so callers can add items without null checks.
        /// </summary>
        public PensionLog()
        {
            Exports = new List<ExportLogData>();
            Provider = new List<ProviderLogData>();
            Records = new List<EmployeeLogData>();
            TemporaryRecords = new List<EmployeeLogData>();
            WorkerGroups = new List<WorkerGroup>();
        }

        /// <summary>
        /// Each export is written as a File element inside an Exports element.
        /// </summary>
        [XmlArrayItem("File")]
        public List<ExportLogData> Exports { get; set; }
        [XmlArrayItem("Data")]
        public List<ProviderLogData> Provider { get; set; }
        /// <summary>
        /// Records and TemporaryRecords share the element type and the Data item name but sit under
        /// separate parent elements.
        /// </summary>
        [XmlArrayItem("Data")]
        public List<EmployeeLogData> Records { get; set; }
        [XmlArrayItem("Data")]
        public List<EmployeeLogData> TemporaryRecords { get; set; }
        [XmlArrayItem("Data")]
        public List<WorkerGroup> WorkerGroups { get; set; }
    }
}
