/*
 * Filters a historical payslips request by whether to include leavers and by an optional Start and
 * End date.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class HistoricalPayslipsQuery : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        /// <summary>
        /// These initialisers give the values the types already default to: false for
        /// IncludeLeavers and null for both dates.
        /// </summary>
        public bool IncludeLeavers { get; set; } = default(bool);
        public DateTime? Start { get; set; } = default(DateTime?);
        public DateTime? End { get; set; } = default(DateTime?);
        #endregion
    }
}
