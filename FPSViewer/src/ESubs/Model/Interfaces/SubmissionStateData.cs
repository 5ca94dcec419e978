/*
 * Describes the stored state of one outgoing submission and maps its raw form type and sub type to
 * a known form kind with a display name. CompositeFormType pairs a family with a sub type and a
 * description, and its equality and hash look only at the pair. That lets a value built from raw
 * fields be matched against the fixed CompositeFormTypes list to recover the description.
 * SubmissionStateData is shaped for XmlSerializer: attributes choose which members reach XML, and
 * the Specified properties decide whether optional values are written.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    public struct CompositeFormType
    {
        public readonly OutgoingFormType Family;
        public readonly OutgoingFormSubType SubType;
        /// <summary>
        /// Display text only; it plays no part in == or GetHashCode, so two values that differ just
        /// in Description compare equal.
        /// </summary>
        public readonly string Description;

        #region KnownTypes

        /// <summary>
        /// Each known type is built afresh on every read; being a struct, the returned copy holds
        /// its family, sub type and display text.
        /// </summary>
        public static CompositeFormType P45Starter
        { get { return new CompositeFormType(OutgoingFormType.eP45Starter, OutgoingFormSubType.None, "P45 Starter"); } }

        public static CompositeFormType P45Leaver
        { get { return new CompositeFormType(OutgoingFormType.eP45Leaver, OutgoingFormSubType.None, "P45 Leaver"); } }

        public static CompositeFormType P14P35
        { get { return new CompositeFormType(OutgoingFormType.eP14P35, OutgoingFormSubType.None, "P35/P14"); } }

        public static CompositeFormType P38A
        { get { return new CompositeFormType(OutgoingFormType.eP38A, OutgoingFormSubType.None, "P38(A)"); } }

        public static CompositeFormType P46
        { get { return new CompositeFormType(OutgoingFormType.eP46, OutgoingFormSubType.None, "P46"); } }

        public static CompositeFormType P46Car
        { get { return new CompositeFormType(OutgoingFormType.eP46Car, OutgoingFormSubType.None, "P46 Car"); } }

        public static CompositeFormType EAS
        { get { return new CompositeFormType(OutgoingFormType.eEAS, OutgoingFormSubType.None, "EAS"); } }

        public static CompositeFormType EPS
        { get { return new CompositeFormType(OutgoingFormType.eEPS, OutgoingFormSubType.None, "EPS"); } }

        public static CompositeFormType EPS_EndOfYear
        { get { return new CompositeFormType(OutgoingFormType.eEPS, OutgoingFormSubType.EPS_EndOfYear, "Year End"); } }

        public static CompositeFormType EPS_EmpAllowance
        { get { return new CompositeFormType(OutgoingFormType.eEPS, OutgoingFormSubType.EPS_EmpAllowance, "Employment Allowance"); } }

        public static CompositeFormType FPS
        { get { return new CompositeFormType(OutgoingFormType.eFPS, OutgoingFormSubType.None, "FPS"); } }

        public static CompositeFormType FPS_Adjustment
        { get { return new CompositeFormType(OutgoingFormType.eFPS, OutgoingFormSubType.FPS_Adjustment, "FPS Adjustment"); } }

        public static CompositeFormType NVR
        { get { return new CompositeFormType(OutgoingFormType.eNVR, OutgoingFormSubType.None, "NVR"); } }

        public static CompositeFormType EYU
        { get { return new CompositeFormType(OutgoingFormType.eEYU, OutgoingFormSubType.None, "EYU"); } }

        public static CompositeFormType P11D
        { get { return new CompositeFormType(OutgoingFormType.eP11D, OutgoingFormSubType.None, "P11D/P11D(b)"); } }

        #endregion

        /// <summary>
        /// Sub type defaults to None and description to an empty string, which is what the
        /// CompositeFormType property returns for a family the known list lacks.
        /// </summary>
        public CompositeFormType(OutgoingFormType type, OutgoingFormSubType subType = OutgoingFormSubType.None, string description = "")
        {
            Family = type;
            SubType = subType;
            Description = description;
        }

        public static bool operator ==(CompositeFormType lhs, CompositeFormType rhs)
        {
            // Description is ignored: for example, new CompositeFormType(OutgoingFormType.eFPS)
            // equals FPS even though its Description is empty.
            return (lhs.Family == rhs.Family && lhs.SubType == rhs.SubType);
        }

        public static bool operator !=(CompositeFormType lhs, CompositeFormType rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            // Hashes an anonymous pair of the same two fields that == compares, so values equal
            // under == hash alike.
            return new { Family, SubType }.GetHashCode();
        }
    }

    public class SubmissionStateData
    {
        /// <summary>
        /// Lookup table for the CompositeFormType property; each entry supplies the description for
        /// its family and sub type pair, and Find returns the first entry that matches.
        /// </summary>
        public static readonly List<CompositeFormType> CompositeFormTypes = new List<CompositeFormType>()
        {
            CompositeFormType.P45Starter,
            CompositeFormType.P45Leaver,
            CompositeFormType.P14P35,
            CompositeFormType.P38A,
            CompositeFormType.P46,
            CompositeFormType.P46Car,
            CompositeFormType.EAS,
            CompositeFormType.EPS,
            CompositeFormType.EPS_EndOfYear,
            CompositeFormType.EPS_EmpAllowance,
            CompositeFormType.FPS,
            CompositeFormType.FPS_Adjustment,
            CompositeFormType.NVR,
            CompositeFormType.EYU,
            CompositeFormType.P11D
        };

        public SubmissionStateData()
        {
            SubmissionErrors = new List<SubmissionError>();
        }

        [XmlIgnore]
        public CompositeFormType CompositeFormType
        {
            get
            {
                // First tries the exact pair; the stored integer sub type is cast to the enum
                // whether or not it names a member.
                var compositeType = new CompositeFormType(this.FormType, (OutgoingFormSubType)this.FormSubType);

                if (CompositeFormTypes.FindIndex(t => t == compositeType) != -1)
                    return CompositeFormTypes.Find(t => t == compositeType);

                // Fallback: if the exact pair is unknown, the family alone with sub type None is
                // tried, so an EPS record with an unlisted sub type still reports the EPS entry
                // and its text.
                compositeType = new CompositeFormType(this.FormType, OutgoingFormSubType.None);
                if (CompositeFormTypes.FindIndex(t => t == compositeType) != -1)
                    return CompositeFormTypes.Find(t => t == compositeType);

                // Neither form is listed, so the result has sub type None and an empty
                // Description.
                return compositeType;
            }
        }

        [XmlIgnore]
        public string FormTypeString
        {
            get
            {
                // Empty when the family is not in CompositeFormTypes, per the fallback in
                // CompositeFormType.
                return this.CompositeFormType.Description;
            }
        }

        /// <summary>
        /// Not written to or read from XML; it lives only in memory.
        /// </summary>
        [XmlIgnore]
        public string IRMark { get; set; }

        [XmlIgnore]
        public string IRMarkReceipt { get; set; }

        [XmlAttribute]
        public OutgoingFormType FormType { get; set; }

        [XmlIgnore]
        public bool FormSubTypeSpecified
        {
            // By XmlSerializer's Specified naming convention, FormSubType is written only when
            // this is true, so zero and negative values are left out of the XML.
            get { return this.FormSubType > 0; }
        }

        [XmlAttribute]
        public Int32 FormSubType { get; set; }

        public string SubmissionGUID { get; set; }

        public SubmissionResult Status { get; set; }

        public DateTime Date { get; set; }

        public string CorrelationID { get; set; }

        public string HMRCMessage { get; set; }

        public int FormCount { get; set; }

        public string FileName { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime CessationDate { get; set; }

        public string CompanyName { get; set; }

        [XmlIgnore]
        public bool CessationDateSpecified
        {
            // CessationDate is written only when it differs from DateTime.MinValue, the value an
            // unset DateTime holds.
            get { return this.CessationDate != DateTime.MinValue; }
        }

        [XmlElement(DataType = "date")]
        public DateTime PertainsToDate { get; set; }

        public string InitialUrl { get; set; }

        public string ReconnectUrl { get; set; }

        public List<SubmissionError> SubmissionErrors { get; set; }
    }
}
