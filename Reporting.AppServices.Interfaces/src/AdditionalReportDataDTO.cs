using SDK.API.Interfaces;
using System;
using System.Collections.Generic;

namespace Reporting.AppServices.Interfaces
{
	/// <summary>
	/// One row of additional report data for an employee: numbered text, value, date and flag
	/// columns whose meaning is set by the report that fills them. Handed to
	/// IReportingOperations.AddAdditionalInformation, which maps it by name onto the ad hoc report row.
	/// </summary>
	public class AdditionalReportDataDTO : IDTO
	{
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; }
		public ICollection<IPropertyValidator> Validators { get; set; }

		public int? EmployeeReference { get; set; }

		public DateTime? Date1 { get; set; }
		public DateTime? Date2 { get; set; }
		public DateTime? Date3 { get; set; }
		public DateTime? Date4 { get; set; }
		public DateTime? Date5 { get; set; }
		public DateTime? Date6 { get; set; }
		public DateTime? Date7 { get; set; }

		public string Text1 { get; set; }
		public string Text2 { get; set; }
		public string Text3 { get; set; }
		public string Text4 { get; set; }
		public string Text5 { get; set; }
		public string Text6 { get; set; }
		public string Text7 { get; set; }
		public string Text8 { get; set; }
		public string Text9 { get; set; }
		public string Text10 { get; set; }

		public double? Value1 { get; set; }
		public double? Value2 { get; set; }
		public double? Value3 { get; set; }
		public double? Value4 { get; set; }
		public double? Value5 { get; set; }
		public double? Value6 { get; set; }
		public double? Value7 { get; set; }
		public double? Value8 { get; set; }

		public bool Bool1 { get; set; }
		public bool Bool2 { get; set; }
		public bool Bool3 { get; set; }
		public bool Bool4 { get; set; }
		public bool Bool5 { get; set; }
		public bool Bool6 { get; set; }
		public bool Bool7 { get; set; }
	}
}
