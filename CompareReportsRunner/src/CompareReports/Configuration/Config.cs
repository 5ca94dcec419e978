/*
 * Holds the settings for a report comparison run and stores them as two XML files in the
 * application's startup folder. Save and Load handle the run options, and SavePaths and
 * LoadSavedPaths handle the remembered folder and data locations. Each save deletes any existing
 * file, clearing its attributes first, and then builds a new document. Each load reads the
 * elements in order and sets only the properties whose element names match, so a missing element
 * leaves that property at its current or default value. The two file pairs are independent, and
 * callers decide which to save or load.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sage.Reporting.Engine.Integration;

namespace CompareReports.Configuration
{
	public class Config
	{
		/// <summary>
		/// Options file name, combined with Application.StartupPath once in the constructor.
		/// </summary>
		private const string OPTIONS_FILENAME = "CROptions.xml";
		/// <summary>
		/// Remembered-paths file name; unlike the options file, its full path is rebuilt on each
		/// call to SavePaths or LoadSavedPaths.
		/// </summary>
		private const String REMEMBERED_FIELDS_FILENAME = "RCTsavedPaths.xml";
		private readonly String _strFilePath;
		/// <summary>
		/// There is no separate stored flag: copying is on whenever CopyPath is non-empty.
		/// </summary>
		public bool CopyResults { get { return CopyPath.Length > 0; } }
		public String ReportLocation { get; set; } = string.Empty;
		public String BenchMarkLocation { get; set; } = string.Empty;
		public bool IgnoreEmpty { get; set; }
		public String DataSourceVersion { get; set; } = string.Empty;
		public String DataLocation { get; set; } = string.Empty;
		public string Comment { get; set; } = string.Empty;
		public string CopyPath { get; set; } = string.Empty;
		public string CriteriaPath { get; set; } = string.Empty;
		/// <summary>
		/// Defaults to true; Load changes it only when a Recursive element is present.
		/// </summary>
		public bool Recursive { get; set; } = true;
		public ExportType ExportType { get; set; }
		/// <summary>
		/// Defaults to 1; Load reads it with Convert.ToInt32, so non-numeric text in the file
		/// throws a FormatException.
		/// </summary>
		public int Iterations { get; set; } = 1;

		public Config()
		{
			_strFilePath = Path.Combine(Application.StartupPath, OPTIONS_FILENAME);
		}

		public void Save()
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(_strFilePath))
			{
				// Clears a read-only attribute first, so the Delete that follows does not fail on
				// a read-only file.
				File.SetAttributes(_strFilePath, FileAttributes.Normal);
				File.Delete(_strFilePath);
			}

			XmlNode defNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			doc.AppendChild(defNode);

			var elem = doc.CreateElement("", "CompareReportsConfig", "");
			doc.AppendChild(elem);

			XmlElement nodeToBeAppended = doc.CreateElement("", "Comment", "");
			XmlText textThatWillBeAppended = doc.CreateTextNode(Comment);
			nodeToBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeToBeAppended);

			// CopyResultsPath and CriteriaPath are left out when empty, so a later Load keeps
			// whatever value the property already holds.
			if (CopyPath.Length > 0)
			{
				nodeToBeAppended = doc.CreateElement("", "CopyResultsPath", "");
				textThatWillBeAppended = doc.CreateTextNode(CopyPath);
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				elem.AppendChild(nodeToBeAppended);
			}

			if (CriteriaPath.Length > 0)
			{
				nodeToBeAppended = doc.CreateElement("", "CriteriaPath", "");
				textThatWillBeAppended = doc.CreateTextNode(CriteriaPath);
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				elem.AppendChild(nodeToBeAppended);
			}

			// bool.ToString writes "True" or "False", which Convert.ToBoolean in Load parses back.
			nodeToBeAppended = doc.CreateElement("", "IgnoreEmpty", "");
			textThatWillBeAppended = doc.CreateTextNode(IgnoreEmpty.ToString());
			nodeToBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeToBeAppended);

			nodeToBeAppended = doc.CreateElement("", "Recursive", "");
			textThatWillBeAppended = doc.CreateTextNode(Recursive.ToString());
			nodeToBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeToBeAppended);

			nodeToBeAppended = doc.CreateElement("", "Iterations", "");
			textThatWillBeAppended = doc.CreateTextNode(Iterations.ToString());
			nodeToBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeToBeAppended);

			nodeToBeAppended = doc.CreateElement("", "ExportType", "");
			// The enum is written by member name and read back with Enum.TryParse.
			textThatWillBeAppended = doc.CreateTextNode(ExportType.ToString());
			nodeToBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeToBeAppended);

			doc.Save(_strFilePath);
		}

		public void SavePaths()
		{
			var strFilePathFields = Path.Combine(Application.StartupPath, REMEMBERED_FIELDS_FILENAME);

			XmlDocument doc = new XmlDocument();
			if (File.Exists(strFilePathFields))
			{
				File.SetAttributes(strFilePathFields, FileAttributes.Normal);
				File.Delete(strFilePathFields);
			}

			XmlNode defNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
			doc.AppendChild(defNode);

			var elem = doc.CreateElement("", "CompareReportsSavedPaths", "");
			doc.AppendChild(elem);

			// ReportLocation is always written, even when empty; the other three paths are written
			// only when non-empty.
			XmlElement nodeToBeAppended = doc.CreateElement("", "ReportLocation", "");
			XmlText textThatWillBeAppended = doc.CreateTextNode(ReportLocation);
			nodeToBeAppended.AppendChild(textThatWillBeAppended);
			elem.AppendChild(nodeToBeAppended);

			if (BenchMarkLocation.Length > 0)
			{
				nodeToBeAppended = doc.CreateElement("", "BenchMarkLocation", "");
				textThatWillBeAppended = doc.CreateTextNode(BenchMarkLocation);
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				elem.AppendChild(nodeToBeAppended);
			}

			if (DataSourceVersion.Length > 0)
			{
				nodeToBeAppended = doc.CreateElement("", "DataSourceVersion", "");
				textThatWillBeAppended = doc.CreateTextNode(DataSourceVersion);
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				elem.AppendChild(nodeToBeAppended);
			}

			if (DataLocation.Length > 0)
			{
				nodeToBeAppended = doc.CreateElement("", "DataLocation", "");
				textThatWillBeAppended = doc.CreateTextNode(DataLocation);
				nodeToBeAppended.AppendChild(textThatWillBeAppended);
				elem.AppendChild(nodeToBeAppended);
			}

			doc.Save(strFilePathFields);
		}

		public void LoadSavedPaths()
		{
			var strFilePathFields = Path.Combine(Application.StartupPath, REMEMBERED_FIELDS_FILENAME);
			if (File.Exists(strFilePathFields))
			{
				XmlTextReader xmlReader = new XmlTextReader(strFilePathFields);
				// A null resolver keeps the reader from fetching external DTDs or entities that
				// the file refers to.
				xmlReader.XmlResolver = null;
				while (xmlReader.Read())
				{
					if (xmlReader.NodeType == XmlNodeType.Element)
					{
						if (xmlReader.LocalName.Equals("ReportLocation"))
						{
							ReportLocation = xmlReader.ReadString();
						}
						else if (xmlReader.LocalName.Equals("BenchMarkLocation"))
						{
							BenchMarkLocation = xmlReader.ReadString();
						}
						else if (xmlReader.LocalName.Equals("DataSourceVersion"))
						{
							DataSourceVersion = xmlReader.ReadString();
						}
						else if (xmlReader.LocalName.Equals("DataLocation"))
						{
							DataLocation = xmlReader.ReadString();
						}
					}
				}
				xmlReader?.Close();
			}
		}

		public void Load()
		{
			if (File.Exists(_strFilePath))
			{
				XmlTextReader xmlReader = new XmlTextReader(_strFilePath);
				xmlReader.XmlResolver = null;

				while (xmlReader.Read())
				{
					if (xmlReader.NodeType == XmlNodeType.Element)
					{
						// Names are matched with case-sensitive Equals, so they must be spelled
						// exactly as Save writes them.
						if (xmlReader.LocalName.Equals("Comment"))
							Comment = xmlReader.ReadString();
						else if (xmlReader.LocalName.Equals("CopyResultsPath"))
							CopyPath = xmlReader.ReadString();
						else if (xmlReader.LocalName.Equals("CriteriaPath"))
							CriteriaPath = xmlReader.ReadString();
						else if (xmlReader.LocalName.Equals("IgnoreEmpty"))
							IgnoreEmpty = Convert.ToBoolean(xmlReader.ReadString());
						else if (xmlReader.LocalName.Equals("Recursive"))
							Recursive = Convert.ToBoolean(xmlReader.ReadString());
						else if (xmlReader.LocalName.Equals("Iterations"))
							Iterations = Convert.ToInt32(xmlReader.ReadString());
						else if (xmlReader.LocalName.Equals("ExportType"))
						{
							ExportType be;
							// If parsing fails, be is set to the enum's zero value, so an unknown
							// name resets ExportType instead of keeping its previous value.
							Enum.TryParse(xmlReader.ReadString(), out be);
							ExportType = be;
						}
					}
				}
				xmlReader?.Close();
			}
		}
	}
}
