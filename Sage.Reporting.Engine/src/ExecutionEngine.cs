using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Expressions;
using Sage.Query.Engine;
using Sage.Query.Engine.Expression;
using Sage.Query.Engine.Model;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;
using Sage.Reporting.Services;
using ReportExpression = Sage.Reporting.Engine.Model.IExpression;

namespace Sage.Reporting.Engine
{
	/// <summary>
	/// Runs a report. When it is made it reads the expressions of the report's elements (the
	/// whole tree beneath the report), so a report whose expressions do not parse fails here.
	/// A run reads the rows of the report's data object from its data source, sorted by its
	/// groups, and hands each section of the report's first page to the renderer with the values
	/// of its expressions: page headers first, group headers where a group starts, the detail for
	/// each row, group footers where a group ends and page footers last.
	/// </summary>
	public class ExecutionEngine
	{
		/// <summary>
		/// The page number field; a run renders one page.
		/// </summary>
		public const string PageField = "REPORT.PAGE";

		private readonly Dictionary<string, Sage.Expressions.IExpression> _expressions = new Dictionary<string, Sage.Expressions.IExpression>();

		public ExecutionEngine(IReport report)
		{
			if (report == null)
			{
				throw new ArgumentNullException("report");
			}

			Report = report;
			ParseElements(report.Children);
		}

		public IReport Report { get; private set; }

		/// <summary>
		/// The number of rows the last run read.
		/// </summary>
		public int RowCount { get; private set; }

		public void ExecuteReport(IRenderer renderer)
		{
			if (renderer == null)
			{
				throw new ArgumentNullException("renderer");
			}

			var sections = Report.Pages.Count == 0 ? new List<ISection>() : Report.Pages[0].Sections.ToList();
			var groupHeaders = sections.Where(s => s is GroupHeaderSection).ToList();
			var groupFooters = sections.Where(s => s is GroupFooterSection).ToList();
			var details = sections.Where(s => s is DetailSection).ToList();

			var environment = new ExpressionEnvironment();
			environment.Functions.RegisterLibrary(typeof(ReportFunctions));
			environment.Fields.RegisterField(PageField, typeof(int), true);
			environment.Fields[PageField].Value = 1;

			var fields = FindFields(sections);
			foreach (var field in fields)
			{
				environment.Fields.RegisterField(field.FieldName, typeof(object));
			}

			RowCount = 0;
			var run = new ReportRun(groupHeaders.Count);
			ReportRun.Current = run;
			renderer.BeginReport();
			try
			{
				RenderAll(renderer, sections.Where(s => s is PageHeaderSection), environment, run, 0);

				var keys = new object[groupHeaders.Count];
				object[] previous = null;
				using (var reader = RunQuery(fields, groupHeaders, environment))
				{
					while (reader != null && reader.Read())
					{
						var row = new object[fields.Count];
						reader.GetValues(row);
						SetFields(environment, fields, row);

						var newKeys = groupHeaders.Select(s => Evaluate(s.GroupExpression, environment)).ToArray();
						var changed = 0;
						while (previous != null && changed < keys.Length && Equals(keys[changed], newKeys[changed]))
						{
							changed++;
						}

						if (previous != null && changed < keys.Length)
						{
							SetFields(environment, fields, previous);
							RenderGroupFooters(renderer, groupFooters, groupHeaders.Count, changed, environment, run);
							SetFields(environment, fields, row);
						}

						for (var level = changed; level < keys.Length; level++)
						{
							run.Counts[level + 1] = 0;
							Render(renderer, groupHeaders[level], environment, run, level + 1);
						}

						keys = newKeys;
						for (var level = 0; level < run.Counts.Length; level++)
						{
							run.Counts[level]++;
						}

						RenderAll(renderer, details, environment, run, groupHeaders.Count);
						RowCount++;
						previous = row;
					}
				}

				if (previous != null)
				{
					RenderGroupFooters(renderer, groupFooters, groupHeaders.Count, 0, environment, run);
				}

				RenderAll(renderer, sections.Where(s => s is PageFooterSection), environment, run, 0);
			}
			catch
			{
				// A failed run is not ended, but what the renderer opened is released.
				var disposable = renderer as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				throw;
			}
			finally
			{
				ReportRun.Current = null;
			}

			renderer.EndReport();
		}

		/// <summary>
		/// The rows of the report's data object: the given fields, sorted by the group expressions,
		/// with the report's criteria applied by the data provider's criteria processor (once the
		/// provider has been asked for its schema with the report's query attributes), or by the
		/// engine (see <see cref="CriteriaFilter"/>) where the provider has none; null where the
		/// report reads no data.
		/// </summary>
		private IRowReader RunQuery(IList<IFieldExpression> fields, IList<ISection> groupHeaders, ExpressionEnvironment environment)
		{
			if (string.IsNullOrEmpty(Report.DataProvider) || fields.Count == 0)
			{
				return null;
			}

			var provider = Report.DataProviderInstance;
			if (provider == null)
			{
				throw new InvalidOperationException(string.Format("No data source named '{0}' is registered.", Report.DataProvider));
			}

			var query = new QueryEngine().CreateQuery();
			query.DataProviders.Add(provider);
			query.Attributes = Report.QueryAttributes;
			new QueryExpression().ParseJoins(query, Report.DataObject);
			foreach (var field in fields)
			{
				query.Properties.Add(new Property(field));
			}

			foreach (var header in groupHeaders)
			{
				query.Sorts.Add(new Sort(new Property(Parse(header.GroupExpression)), true));
			}

			var services = provider as IServiceProvider;
			var processor = services == null ? null : services.GetService(typeof(ICustomCriteriaProcessor)) as ICustomCriteriaProcessor;
			if (processor == null)
			{
				var filter = CriteriaFilter.Build(Report.Criteria, query.DataObject);
				if (!string.IsNullOrEmpty(filter))
				{
					query.Filter = new Filter(ExpressionLibrary.Parse(filter));
				}
			}
			else
			{
				// Such a provider sets up the run (user, report type) as it gives its schema.
				provider.GetSchema(Report.QueryAttributes);
				if (!processor.ApplyCriteriaToQuery(Report, query))
				{
					return null;
				}
			}

			return query.Run(environment);
		}

		/// <summary>
		/// Renders the footers of the groups from the innermost to <paramref name="outermost"/>;
		/// the last footer belongs to the first group, the one before it to the second, and so on.
		/// </summary>
		private void RenderGroupFooters(IRenderer renderer, IList<ISection> groupFooters, int groupCount, int outermost, ExpressionEnvironment environment, ReportRun run)
		{
			for (var index = 0; index < groupFooters.Count; index++)
			{
				var level = groupCount - 1 - index;
				if (level >= outermost)
				{
					Render(renderer, groupFooters[index], environment, run, level + 1);
				}
			}
		}

		private void RenderAll(IRenderer renderer, IEnumerable<ISection> sections, ExpressionEnvironment environment, ReportRun run, int level)
		{
			foreach (var section in sections)
			{
				Render(renderer, section, environment, run, level);
			}
		}

		private void Render(IRenderer renderer, ISection section, ExpressionEnvironment environment, ReportRun run, int level)
		{
			run.Level = level;
			var values = section.Elements.OfType<ReportExpression>().Select(e => Evaluate(e.Expression, environment)).ToArray();
			renderer.RenderSection(section, values);
		}

		private object Evaluate(string expression, ExpressionEnvironment environment)
		{
			return string.IsNullOrEmpty(expression) ? null : Parse(expression).Evaluate(environment);
		}

		private static void SetFields(ExpressionEnvironment environment, IList<IFieldExpression> fields, object[] row)
		{
			for (var index = 0; index < fields.Count; index++)
			{
				environment.Fields[fields[index].FieldName].Value = row[index];
			}
		}

		/// <summary>
		/// The data fields the sections' expressions name, each once.
		/// </summary>
		private List<IFieldExpression> FindFields(IEnumerable<ISection> sections)
		{
			var fields = new List<IFieldExpression>();
			var texts = sections.Select(s => s.GroupExpression)
				.Concat(sections.SelectMany(s => s.Elements.OfType<ReportExpression>().Select(e => e.Expression)))
				.Where(t => !string.IsNullOrEmpty(t));
			foreach (var text in texts)
			{
				AddFields(Parse(text), fields);
			}

			return fields;
		}

		private static void AddFields(Sage.Expressions.IExpression expression, List<IFieldExpression> fields)
		{
			var field = expression as IFieldExpression;
			if (field != null)
			{
				if (!string.Equals(field.FieldName, PageField, StringComparison.OrdinalIgnoreCase)
					&& !fields.Any(f => string.Equals(f.FieldName, field.FieldName, StringComparison.OrdinalIgnoreCase)))
				{
					fields.Add(field);
				}

				return;
			}

			foreach (var child in expression.Children)
			{
				AddFields(child, fields);
			}
		}

		private void ParseElements(IElements elements)
		{
			if (elements == null)
			{
				return;
			}

			foreach (var element in elements)
			{
				var section = element as ISection;
				if (section != null && !string.IsNullOrEmpty(section.GroupExpression))
				{
					Parse(section.GroupExpression);
				}

				var expression = element as ReportExpression;
				if (expression != null && !string.IsNullOrEmpty(expression.Expression))
				{
					Parse(expression.Expression);
				}

				ParseElements(element.Children);
			}
		}

		private Sage.Expressions.IExpression Parse(string text)
		{
			Sage.Expressions.IExpression expression;
			if (!_expressions.TryGetValue(text, out expression))
			{
				expression = ExpressionLibrary.Parse(text);
				_expressions.Add(text, expression);
			}

			return expression;
		}
	}
}
