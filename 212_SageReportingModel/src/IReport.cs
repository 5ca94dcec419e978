using Sage.Query.Engine.Model;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// A report as the data providers see it: its name and the attributes its query runs with.
	/// </summary>
	public interface IReport
	{
		string Name { get; }

		IAttributes QueryAttributes { get; }
	}

	/// <summary>
	/// One of a report's criteria: a value the user chooses before the report runs.
	/// </summary>
	public interface ICriterion
	{
	}

	/// <summary>
	/// A kind of report a data provider offers, with the attributes its queries run with.
	/// </summary>
	public class ReportType
	{
		private IAttributes _queryAttributes = new Sage.Query.Engine.Attributes();

		public string Name { get; set; }

		public IAttributes QueryAttributes
		{
			get { return _queryAttributes; }
			set { _queryAttributes = value; }
		}
	}
}
