using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Query.Engine;
using Sage.Query.Engine.DataProvider.Odbc;
#if REPORT_CONVERSION
using Sage.Reporting.Conversion;
#endif
using Sage.Reporting.Engine;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;
using Attribute = Sage.Query.Engine.Attribute;

namespace Sage.Reporting.Engine.Tests
{
	/// <summary>
	/// Tests build and run a customer report from a CSV file served through the ODBC text driver.
	/// </summary>
	[TestClass]
	public class ReportExecution
	{
		/// <summary>
		/// Runs once per class, so the data source registered here and the copied data file are
		/// shared by every test in the class.
		/// </summary>
		[ClassInitialize]
		public static void MyClassInitialize(TestContext testContext)
		{
			// check to see if our data source has already been set up (otherwise will get an exception about it already existing)
			if (Array.IndexOf(DataSourceRegistry.Current.RegisteredNames, "ReportExecutionTest") != -1)
			{
				// remove the existing one
				DataSourceRegistry.Current.Remove("ReportExecutionTest");
			}

			// add a datasource for the report
			var type = typeof(OdbcDataProvider);
			var assemblyQualifiedName = type.AssemblyQualifiedName;
			var codeBase = type.Assembly.Location;
			// The text driver treats the folder named by Dbq as the database and each file in it
			// as a table, so the data file must sit beside the test assembly.
			var connectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + ";Extensions=csv;";
			DataSourceRegistry.Current.Add("ReportExecutionTest", assemblyQualifiedName, codeBase, connectionString);

			// copy the csv data to the output folder
			using (var source = Assembly.GetExecutingAssembly().GetManifestResourceStream("Sage.Reporting.Engine.Tests.Customers.csv"))
			{
				// FileMode.Create truncates any copy left by an earlier run, so the file always
				// matches the embedded resource.
				using (var destination = new FileStream(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Customers.txt"), FileMode.Create, FileAccess.Write))
				{
					var buffer = new byte[2048];
					var count = 0;
					do
					{
						// Read may return fewer than 2048 bytes before the end; only count bytes
						// are written, and a final read of 0 writes nothing and ends the loop.
						count = source.Read(buffer, 0, 2048);
						destination.Write(buffer, 0, count);
					}
					while (count > 0);
				}
			}
		}

		[TestMethod]
		[Ignore]
		public void ExecuteReport()
		{
			// create a report
			IReport report = new Engine.Model.Report();

			// set up the data provider for the report
			report.DataProvider = "ReportExecutionTest";
			// Names a file in the Dbq folder as the table to query.
			report.DataObject = "Customers.csv";

			// set up the page
			IPage page = new Engine.Model.Page();
			report.Pages.Add(page);

			// setup the different sections
			ISection pageHeader = new Engine.Model.PageHeaderSection();
			// Sections are added in render order: page header, group header, detail, group footer,
			// page footer.
			ISection groupHeader = new Engine.Model.GroupHeaderSection();
			ISection detail = new Engine.Model.DetailSection();
			ISection groupFooter = new Engine.Model.GroupFooterSection();
			ISection pageFooter = new Engine.Model.PageFooterSection();
			page.Sections.Add(pageHeader);
			page.Sections.Add(groupHeader);
			page.Sections.Add(detail);
			page.Sections.Add(groupFooter);
			page.Sections.Add(pageFooter);

			// page header has Page x
			IExpression pageHeaderElement = new Engine.Model.Variable();
			pageHeaderElement.Expression = "FormatString(\"Page {0}\", REPORT.PAGE)";
			pageHeader.Elements.Add(pageHeaderElement);

			// group by country
			groupHeader.GroupExpression = "Country";
			IExpression countryElement = new Engine.Model.Variable();
			countryElement.Expression = "Country";
			groupHeader.Elements.Add(countryElement);

			// detail is reference and name
			IExpression referenceElement = new Engine.Model.Variable();
			referenceElement.Expression = "Reference";
			detail.Elements.Add(referenceElement);
			IExpression nameElement = new Engine.Model.Variable();
			nameElement.Expression = "Name";
			detail.Elements.Add(nameElement);

			// group footer is count
			IExpression countElement = new Engine.Model.Variable();
			// Count() is placed in the group footer, so it is evaluated over the rows of the
			// current country group.
			countElement.Expression = "Count()";
			groupFooter.Elements.Add(countElement);

			// page footer has Page x
			IExpression pageFooterElement = new Engine.Model.Variable();
			pageFooterElement.Expression = "FormatString(\"Page {0}\", REPORT.PAGE)";
			pageFooter.Elements.Add(pageFooterElement);

			// create the report engine for rendering
			var engine = new ExecutionEngine(report);              
			
			// create the report renderer
			var renderer = new CSVRenderer(engine, "Customers.csv");

			// execute the report
			engine.ExecuteReport(renderer);
		}
	}

#if REPORT_CONVERSION
	// Left out of the build: Sage.Reporting.Conversion (ReportReader, which reads the older
	// .SRT/.sly report files) is in no folder, and nothing in the tree shows those formats.
	[TestClass]
	public class TestConversion
	{
		/// <summary>
		/// Absolute paths tie these tests to a machine with this install layout, which is why they
		/// are ignored.
		/// </summary>
		public const string OldReportPath = @"C:\Program Files\Sage\Accounts_v11\REPORTS\Customer\My Customer Reports\SampleCSTADDL.SRT";
		public const string NewReportPath = @"C:\Program Files\Sage\Accounts_v11\REPORTS\Customer\My Customer Reports\SampleCSTADDL_Converted.report";
		public const string Line50DataSource = "SageLine50v14";

		[TestMethod]
		[Ignore]
		public void TestConvertReport()
		{
			var userName = @"manager";
			var password = "";

			// UID and PWD are passed as connection attributes alongside the separate user name and
			// password arguments.
			var attributes = new Attributes();
			attributes.Add(new Attribute("UID", userName));
			attributes.Add(new Attribute("PWD", password));

			ReportFile.SaveToFile(
				ReportReader.Convert(OldReportPath, userName, password, attributes),
				ReportFileIOFactory.CreateReportFile(NewReportPath));
		}

		[TestMethod]
		[Ignore]
		public void TestConvertMalsReport()
		{
			var userName = @"manager";
			var password = "";

			var attributes = new Attributes();
			attributes.Add(new Attribute("UID", userName));
			attributes.Add(new Attribute("PWD", password));

			var oldReportPath = @"C:\Documents and Settings\sample.user\My Documents\SalesInvoice-NoTemplate.sly";
			var newReportPath = @"C:\Documents and Settings\sample.user\My Documents\SalesInvoice-NoTemplate.report";

			ReportFile.SaveToFile(
				ReportReader.Convert(oldReportPath, userName, password, attributes),
				ReportFileIOFactory.CreateReportFile(newReportPath));
		}
	}

#endif

	[TestClass]
	public class VariableExcelSecurityTest
	{
		/// <summary>
		/// Values starting with @, -, + or = would be read by a spreadsheet as formulas; a leading
		/// space makes them plain text.
		/// </summary>
		[TestMethod]
		public void VariableExcelSecurity_StartWithAtSymbol_ReturnsAtSymbolPrefixedWithSpace()
		{
			var sanitisedValue = VariableExcelSecurity.GetSafeString("@ABC123");
			Assert.AreEqual(" @ABC123", sanitisedValue);
		}

		[TestMethod]
		public void VariableExcelSecurity_StartWithMinusSymbol_ReturnsMinusSymbolPrefixedWithSpace()
		{
			var sanitisedValue = VariableExcelSecurity.GetSafeString("-ABC123");
			Assert.AreEqual(" -ABC123", sanitisedValue);
		}

		[TestMethod]
		public void VariableExcelSecurity_StartWithPlusSymbol_ReturnsPlusSymbolPrefixedWithSpace()
		{
			var sanitisedValue = VariableExcelSecurity.GetSafeString("+ABC123");
			Assert.AreEqual(" +ABC123", sanitisedValue);
		}

		[TestMethod]
		public void VariableExcelSecurity_StartWithEqualsSymbol_ReturnsEqualsSymbolPrefixedWithSpace()
		{
			var sanitisedValue = VariableExcelSecurity.GetSafeString("=ABC123");
			Assert.AreEqual(" =ABC123", sanitisedValue);
		}

		/// <summary>
		/// A string with no formula-leading character passes through unchanged.
		/// </summary>
		[TestMethod]
		public void VariableExcelSecurity_StartWithValidSymbol_ReturnsUnmodifiedValidString()
		{
			const string validString = "ABC123";
			var sanitisedValue = VariableExcelSecurity.GetSafeString(validString);
			Assert.AreEqual(validString, sanitisedValue);
		}

		/// <summary>
		/// Empty input must come back empty rather than throw or gain a space.
		/// </summary>
		[TestMethod]
		public void VariableExcelSecurity_EmptyString_ReturnsEmptyString()
		{
			var sanitisedValue = VariableExcelSecurity.GetSafeString("");
			Assert.AreEqual("", sanitisedValue);
		}
	}
}
