using System.Collections.Generic;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// The printers a report prints its copies on, one after another, kept in the report's
	/// attributes under this type's name. They stay when the report's own printer settings are
	/// removed.
	/// </summary>
	public class ExtendedMultiPrinterSettings
	{
		private List<string> _printerNames = new List<string>();

		public List<string> PrinterNames
		{
			get { return _printerNames; }
			set { _printerNames = value; }
		}
	}
}
