/*
 * Prepares pension file data for export, with subclasses supplying provider-specific steps. The
 * public Build keeps only rows of the requested export types and runs the building pipeline. It
 * then splits the data into files, stamps each file's header with its row count and employer
 * reference, and returns only files that have rows. The inner Build reads the provider's processed
 * log, lets a subclass update from it, and runs BuildRows. It then normalises address, NI number
 * and emails on each row and derives the next export group id from the logged exports. That id
 * stays in CurrentExportGroupId for UpdateLogFiles, so logging must come after Build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public abstract class PensionDataBuilder : IDataBuilder<PensionFileData>
    {
        /// <summary>
        /// Shared per-provider store of processed records and past exports; Build reads it and
        /// UpdateLogFiles writes to it.
        /// </summary>
        private readonly IPensionLogManager _pensionLogManager;
        protected abstract string ProviderName { get; }

        /// <summary>
        /// Holds zero until Build runs, then the group id that UpdateLogFiles logs the export
        /// under.
        /// </summary>
        protected int CurrentExportGroupId { get; set; }

        protected PensionDataBuilder(IPensionLogManager pensionLogManager)
        {
            _pensionLogManager = pensionLogManager;
        }

        public IList<ExportFileInfo> Build(PensionFileData data, ExportFileInfo exportFileInfo)
        {
            // Only rows whose ExportType is in exportFileInfo.Types go forward. For example, if
            // Types holds only PensionContributions, enrolment rows are dropped before any
            // building.
            var dataToBuild = new PensionFileData { AdditionalData = data.AdditionalData, Rows = data.Rows.Where(r => exportFileInfo.Types.Contains(r.ExportType)).ToList() ?? new List<PensionDataRecord>() };
            CurrentExportGroupId = Build(dataToBuild);
            var splitData = Split(exportFileInfo, dataToBuild);

            // Runs after the split so each file's header counts only its own rows.
            UpdateAdditionalData(splitData);

            // Files left with no rows are dropped, so the result can be empty. Split overrides
            // must put PensionFileData in FileData, or the 'as' cast yields null and reading Rows
            // throws.
            return splitData.FindAll(e => (e.FileData as PensionFileData).Rows.Count > 0);
        }
        public bool UpdateLogFiles(PensionFileData data, string exportFilename, string fileDescription,
            DateTime createDate)
        {
            return _pensionLogManager.WriteExport(data, CurrentExportGroupId, ProviderName, exportFilename, fileDescription,
                createDate);
        }

        public string LogFolderPath {
            get => _pensionLogManager.FolderPath;
            set => _pensionLogManager.FolderPath = value;
        }

        /// <summary>
        /// Order matters: log-based updates come before BuildRows, and per-row normalisation
        /// follows it, so the normalisation also covers rows that BuildRows has changed.
        /// </summary>
        public int Build(PensionFileData data)
        {
            var logData = _pensionLogManager.ReadProcessedLog(ProviderName);
            // UpdateFromLogData is only called when the provider has processed records logged.
            if (logData.Records.Count > 0)
            {
                UpdateFromLogData(data, logData.Records);
            }
            BuildRows(data.Rows);
            foreach (var row in data.Rows)
            {
                BuildAddress(row);
                BuildNiNumber(row);
                BuildEmailAddresses(row);
            }

            BuildAdditionalData(data);
            return CreateExportGroupId(logData.Exports);
        }

        private void BuildEmailAddresses(PensionDataRecord row)
        {   
            var email = row.PersonalEmail;
            // Check if email starts with a name then extract the email address from it.
            if (!string.IsNullOrWhiteSpace(email))
            {
                var emailAdressStartIndex=email.IndexOf('<');
                var emailAdressEndIndex = email.IndexOf('>');
                if (emailAdressStartIndex > -1 && emailAdressEndIndex > -1)
                {
                    row.PersonalEmail = email.Substring(emailAdressStartIndex + 1, emailAdressEndIndex - emailAdressStartIndex - 1);
                }
            }

            email = row.WorkEmail;
            // Check if email starts with a name then extract the email address from it.
            if (!string.IsNullOrWhiteSpace(email))
            {
                var emailAdressStartIndex = email.IndexOf('<');
                var emailAdressEndIndex = email.IndexOf('>');
                if (emailAdressStartIndex > -1 && emailAdressEndIndex > -1)
                {
                    row.WorkEmail = email.Substring(emailAdressStartIndex + 1, emailAdressEndIndex - emailAdressStartIndex - 1);
                }
            }
        }

        protected abstract void BuildAdditionalData(PensionFileData data);

        protected abstract void BuildRows(IList<PensionDataRecord> rows);

        /// <summary>
        /// Collects, through reflection, every PensionDataRecord property whose name starts with
        /// "Address" and has a non-blank value, sorted by property name. It then refills
        /// AddressLine1 onward in that order, closing gaps: Line1 "1 High St", empty Line2 and
        /// Line3 "Leeds" become Line1 "1 High St" and Line2 "Leeds". Values are read before
        /// blanking, so none are lost to the reset.
        /// </summary>
        protected virtual void BuildAddress(PensionDataRecord row)
        {
            // Get all address properties with a value
            var addressLines = typeof(PensionDataRecord).GetProperties().Where(p => p.Name.StartsWith("Address") && p.GetValue(row, null) != null && !string.IsNullOrWhiteSpace(p.GetValue(row, null).ToString()))
                .OrderBy(p => p.Name).Select(p => p.GetValue(row, null).ToString()).ToList();

            // blank the existing address lines as they will be rebuilt
            row.AddressLine1 = null;
            row.AddressLine2 = null;
            row.AddressLine3 = null;
            row.AddressLine4 = null;
            row.AddressLine5 = null;

            // Loop through the address lines in order and assign to the relevant properties
            var addressLineIdx = 0;
            foreach (var addressLine in addressLines)
            {
                // The pre-increment makes the first collected value go to AddressLine1.
                var propertyName = "AddressLine" + (++addressLineIdx);
                var outputPropertyInfo = typeof(PensionDataRecord).GetProperty(propertyName);
                // If there are more values than AddressLine properties, GetProperty returns null
                // and the extra values are dropped.
                if (outputPropertyInfo != null)
                {
                    // Tidy the address lines
                    outputPropertyInfo.SetValue(row, addressLine.Replace(".", "").Replace("'", ""), null);
                }
            }

        }

        /// <summary>
        /// A blank NI number is left untouched. A temporary number, or one with a bad suffix, is
        /// cleared and flagged as unavailable.
        /// </summary>
        protected virtual void BuildNiNumber(PensionDataRecord row)
        {
            if (!string.IsNullOrWhiteSpace(row.NiNumber))
            {
                //A temporary National Insurance number is 6 or 7 characters, optionally ending with 'M' or 'F'
                //If the Ni Number is a temporary number assign blank to the NI Number field and set the IsNinoUnavailable to true automatically
                if (IsTemporaryNiNumber(row.NiNumber, row.Gender, row.DateOfBirth) || IsNiNumberSuffixInvalid(row.NiNumber))
                {
                    row.NiNumber = null;
                    row.IsNinoUnavailable = true;
                }
            }
        }

        /// <summary>
        /// Counts as temporary when the raw length is 7 or the trimmed length is 6. If the last
        /// character is M or F and gender is known, it must also match the first letter of the
        /// Gender value's name. So a 7-character number ending in F is not temporary for a gender
        /// whose name starts with M.
        /// </summary>
        private bool IsTemporaryNiNumber(string niNumber, Gender? gender, DateTime? dob)
        {
            var valid = niNumber.Length == 7 || //handle a temporary NINO of 7 chars e.g. 999999M
                        niNumber.Trim().Length == 6;
            // The caller has already rejected blank input, so Last() always has a character to
            // return.
            var genderChar = niNumber.Last().ToString().ToUpper();

            if (genderChar == "M" || genderChar == "F")
            {
                if (gender.HasValue)
                {
                    valid = valid && genderChar.CompareTo(gender.Value.ToString().First().ToString().ToUpper()) == 0;
                }
            }

            return valid;
        }

        private bool IsNiNumberSuffixInvalid(string niNumber)
        {
            // The pattern needs uppercase letters. With the length fixed at 8, it spans the whole
            // string, so "AB123456" is invalid but "ab123456" is not caught here.
            var invalid = false;

            // if the NiNumber ends with a space, or is 8 characters in length made of two letters and six digits
            // (i.e. no suffix letter, e.g. AB123456), then it is deemed invalid
            if (niNumber.EndsWith(" ") || (niNumber.Length == 8 && System.Text.RegularExpressions.Regex.IsMatch(niNumber, @"^[A-Z]{2}(\d){6}")))
            {
                invalid = true;
            }

            return invalid;
        }

        /// <summary>
        /// By default one file holds all the data, stored in the exportFileInfo instance passed in.
        /// </summary>
        protected virtual List<ExportFileInfo> Split(ExportFileInfo fileInfo, PensionFileData data)
        {
            fileInfo.FileData = data;
            return new List<ExportFileInfo>{fileInfo};
        }

        /// <summary>
        /// The default does nothing; Build ignores the returned list.
        /// </summary>
        protected virtual List<EmployeeLogData> UpdateFromLogData(PensionFileData data, List<EmployeeLogData> logData)
        {
            return new List<EmployeeLogData>();
        }

        /// <summary>
        /// Lets subclasses overwrite the provider's logged processed records after changing them.
        /// </summary>
        protected void UpdateProcessedLogFileRecords(List<EmployeeLogData> updatedRecords)
        {
            _pensionLogManager.ReplaceProcessedExportRecords(updatedRecords, ProviderName);
        }

        /// <summary>
        /// Gives a subclass's Split an empty file whose header is built from the source header,
        /// ready to receive rows.
        /// </summary>
        protected static PensionFileData CreateNewFileDataSplit(PensionFileData data)
        {
            var newData = new PensionFileData {AdditionalData = new PensionHeaderFooterRecord(data.AdditionalData), Rows = new List<PensionDataRecord>()};
            return newData;
        }
        
        private static void UpdateAdditionalData(IEnumerable<ExportFileInfo> splitData)
        {
            foreach (var exportFileInfo in splitData)
            {
                var fileData = exportFileInfo.FileData as PensionFileData;
                SetRecordCount(fileData);
                SetEmployerReference(fileData);
            }
        }
        
        private static void SetEmployerReference(PensionFileData fileData)
        {
            // GroupBy puts rows with equal references (including null) in one group. The header
            // reference is set only when exactly one group exists. With no rows nothing changes;
            // with several groups an information entry is logged and the header keeps its
            // reference.
            var references = fileData.Rows.GroupBy(r => r.EmployerReference);

            var count = references.Count();
            if (count == 1)
            {
                var group = references.First();
                if (group != null && group.Count() > 0)
                {
                    fileData.AdditionalData.ReferenceNumber = group.First().EmployerReference;
                }
            }
            else if (count > 1)
            {
                Logger.Log(LogEntryType.Information, $"More than one employer reference found for split file data (expected 1, found {count}");
            }
        }
        
        private static void SetRecordCount(PensionFileData fileData)
        {
            fileData.AdditionalData.RecordCount = fileData.Rows.Count;
        }

        private int CreateExportGroupId(List<ExportLogData> exportData)
        {
            // Returns one more than the highest logged group id, for example 4 when ids 0 and 3
            // exist, or 0 when nothing has been exported.
            return exportData.Count == 0 ? 0 : exportData.Max(d => d.ExportGroupID) + 1;
        }
    }
}
