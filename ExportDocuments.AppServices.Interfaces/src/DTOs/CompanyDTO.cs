/*
 * Describes a company's state for online services: its name, telephone, current process date,
 * current tax week and month, and a flag for each online feature that is set up.
 * IsSetupForOnlineServices is its own settable flag; nothing here derives it from the other flags.
 */
using System;
using System.Collections.Generic;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.Enums;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
	public class CompanyDTO : IDTO
	{
		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }

		public string CompanyName { get; set; }
		public string Telephone { get; set; }
		/// <summary>
		/// These three are nullable, so a company with no current value holds null, and a week or
		/// month of zero stays distinct from null.
		/// </summary>
		public DateTime? CurrentProcessDate { get; set; }
		public short? CurrentTaxWeek { get; set; }
		public short? CurrentTaxMonth { get; set; }
		public bool OnlineReportsSetup { get; set; }
		public bool OnlineDocumentsSetup { get; set; }
		public bool OnlineTimesheetsSetup { get; set; }
		public CakeSetupStatus CakeSetupStatus { get; set; }
		public bool OnlineStartersSetup { get; set; }

		public bool IsSetupForOnlineServices { get; set; }
		#endregion
	}
}
