using System;
using System.Collections.Generic;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// Runs a report. It takes the report's criteria and its elements (the whole tree beneath the
	/// report) when it is made, and runs the report as it stood then.
	/// </summary>
	public class ExecutionEngine
	{
		private readonly List<ICriterion> _criteria;
		private readonly List<IElement> _elements = new List<IElement>();

		public ExecutionEngine(IReport report)
		{
			if (report == null)
			{
				throw new ArgumentNullException("report");
			}

			Report = report;
			_criteria = new List<ICriterion>(report.Criteria);
			AddElements(report.Children);
		}

		public IReport Report { get; private set; }

		public IList<ICriterion> Criteria
		{
			get { return _criteria; }
		}

		/// <summary>
		/// The report's elements, each before the elements beneath it.
		/// </summary>
		public IList<IElement> Elements
		{
			get { return _elements; }
		}

		private void AddElements(IElements elements)
		{
			if (elements == null)
			{
				return;
			}

			foreach (var element in elements)
			{
				_elements.Add(element);
				AddElements(element.Children);
			}
		}
	}
}
