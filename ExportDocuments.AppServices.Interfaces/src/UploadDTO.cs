/*
 * Describes an upload for one payroll: account and serial numbers, optional start, end and publish
 * dates, and a UseCake flag. It also holds a publish status, whether to suppress notifications,
 * and which employee references to include.
 */
using SDK.API.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using System;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	public class UploadDTO : IDTO
    {
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string SageAccountNumber { get; set; }
		public string PayrollSerialNumber { get; set; }
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public bool UseCake { get; set; }
		public DateTime? PublishDate { get; set; }
		public ExportDocumentPublishStatus Status { get; set; }
		public bool SuppressNotifications { get; set; }
        /// <summary>
        /// Null by default, the same as an array with no initialiser.
        /// </summary>
        public int[] EmployeeReferences { get; set; } = default(int[]);
        #endregion
    }
}
