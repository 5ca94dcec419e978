/*
 * A command-line tool that parses its arguments into static option fields, then runs once over
 * every file matching a path and wildcard. For each file it edits the report header (flags,
 * app-specific data, last run date) and writes it back. When a template, data source, tags or
 * printer-settings removal is requested, it also loads and saves the full report. It then prints a
 * dump line or the filename. Last, it can show or strip PrinterSettings elements in the
 * gzip-compressed XML body. Main must finish parsing every option before ModifyReports runs,
 * because the per-file methods only read the shared static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace Sage.Reporting.Utils.FlagEditCmd
{
	class Program
	{
		/// <summary>
		/// Each member's value is its option character, so a character from the command line casts
		/// straight to the enum; a character outside these three gives an undefined value that
		/// neither Apply switch matches, so nothing changes.
		/// </summary>
		private enum ModificationType
		{
			Add		= '+',
			Remove	= '-',
			Set		= '='
		}

		private class FlagModification
		{
			private ReportFlags m_eFlag;
			private ModificationType m_eType;
			/// <summary>
			/// Maps a flag letter to its flag; both 'e' and 'f' give Fixed. An unknown letter makes
			/// the indexer throw, which Main reports as an unrecognised option.
			/// </summary>
			private static System.Collections.Generic.IDictionary<char, ReportFlags> m_oFlags;
			static FlagModification ()
			{
				m_oFlags = new System.Collections.Generic.Dictionary<char, ReportFlags> ();
				m_oFlags.Add ('e', ReportFlags.Fixed);
				m_oFlags.Add ('f', ReportFlags.Fixed);
				m_oFlags.Add ('d', ReportFlags.NonEditable);
				m_oFlags.Add ('r', ReportFlags.RemovePrinterSettings);
				m_oFlags.Add ('n', ReportFlags.NotInFavourites);
				m_oFlags.Add ('c', ReportFlags.ResetAppSpecificDataOnSaveAs);
			}
			/// <summary>
			/// The specification is the raw argument, for example "+d": character 0 is the
			/// operation and character 1 the flag letter, and anything after that is ignored here.
			/// A one-character argument such as "+" throws when index 1 is read.
			/// </summary>
			public FlagModification (string specification)
			{
				m_eType = (ModificationType)specification[0];
				m_eFlag = m_oFlags[specification[1]];
			}

			/// <summary>
			/// Add ORs the flag in and Remove clears it with the complement mask, so
			/// Fixed|NonEditable with "-d" leaves Fixed. Set replaces all flags, so an "=" option
			/// wipes out whatever earlier modifications in the list did.
			/// </summary>
			public void Apply (ref ReportHeader header)
			{
				switch (m_eType)
				{
				case ModificationType.Add: header.Flags |= m_eFlag; break;
				case ModificationType.Remove: header.Flags &= ~m_eFlag; break;
				case ModificationType.Set: header.Flags = m_eFlag; break;
				}
			}

			public ReportFlags Flag
			{
				get {return m_eFlag;}
			}

			public ModificationType Type
			{
				get {return m_eType;}
			}
		}

		/// <summary>
		/// Parses arguments such as "/a+8": character 2 is the operation and everything from index
		/// 3 is parsed as an int. A missing or non-numeric value throws, and Main treats that as an
		/// unrecognised option.
		/// </summary>
		private class DataModification
		{
			private int m_iData;
			private ModificationType m_eType;

			public DataModification (string specification)
			{
				m_eType = (ModificationType) specification[2];
				m_iData = int.Parse (specification.Substring (3));
			}

			/// <summary>
			/// The operations are bitwise. For example, with data 5, "/a+2" gives 7, "/a+1" leaves
			/// 5, "/a-4" gives 1 and "/a=3" gives 3.
			/// </summary>
			public void Apply (ref ReportHeader header)
			{
				int iAppSpecificData = header.AppSpecificData;
				switch (m_eType)
				{
					case ModificationType.Add:	  iAppSpecificData |= m_iData; break;
					case ModificationType.Remove: iAppSpecificData &= ~m_iData; break;
					case ModificationType.Set:	  iAppSpecificData =  m_iData; break;
				}
				header.AppSpecificData = iAppSpecificData;
			}
		}

		/// <summary>
		/// Option state written only by Main and read by the per-file methods. A null m_strTemplate
		/// means the template is left alone, while an empty one clears it.
		/// </summary>
		private static bool m_bRecurse;
		private static bool m_bDump;
		private static bool m_bDumpTemplate;
		private static bool m_bResetLastRunDate;
		private static bool m_bClearPrinterSettings;
		private static bool m_bViewPrinterSetting;
		private static bool m_bBlankPrinterSettings;
		private static bool m_bCompressReportXML;
		private static bool m_bPartialClearPrinterSettings;
		private static string m_strTags;
		private static string m_strTemplate;
		private static string m_strDataSource;
		private static IList<FlagModification> m_oFlagModifications;
		private static IList<DataModification> m_oDataModifications;

		[STAThread]
		static void Main (string[] args)
		{
			// bUsage becomes true only when a filename argument is seen. A parse failure resets it
			// to false, so the usage text is printed instead of processing files.
			bool bUsage = false;
			string strSingleFileName = null;

			m_bRecurse = false;
			m_bDump = false;
			m_oFlagModifications = new System.Collections.Generic.List<FlagModification> ();
			m_oDataModifications = new System.Collections.Generic.List<DataModification> ();
			m_bViewPrinterSetting = false;
			m_bBlankPrinterSettings = false;
			m_bCompressReportXML = false;
			m_bPartialClearPrinterSettings = false;

			foreach (string strOption in args)
			{
				try
				{
					// An empty argument throws on index 0, and the catch below reports it.
					switch (strOption[0])
					{
						case '+':
						case '-':
						case '=':
							FlagModification flagModification = new FlagModification (strOption);
							m_oFlagModifications.Add (flagModification);
							// Only "+r" or "=r" asks for printer settings to be cleared; "-r" just
							// removes the flag. A third character 'p', as in "+rp", asks for a
							// partial clear that keeps the extended multiprinter settings.
							if ((flagModification.Flag == ReportFlags.RemovePrinterSettings) &&
								((flagModification.Type == ModificationType.Add) ||
								(flagModification.Type == ModificationType.Set)))
							{
								m_bClearPrinterSettings = true;
								if ((strOption.Length >= 3) && (strOption[2] == 'p'))
								{
									m_bPartialClearPrinterSettings = true;
								}
							}
							break;
						case '/':
							// A lone "/" throws on index 1 and is reported as unrecognised.
							switch (strOption[1])
							{
								case 's': m_bRecurse = true; break;
								case 'd': m_bDump = true; break;
								case 'l': m_bResetLastRunDate = true; break;
								case 'p': m_bDump = true; m_bDumpTemplate = true; break;
								case 'a': m_oDataModifications.Add (new DataModification (strOption)); break;
								// An empty "/g" stores an empty string, which ModifyReport treats
								// the same as no tags option, so tags stay as they are.
								case 'g': m_strTags = strOption.Substring (2); break;
								// An empty "/t" stores an empty string, which ModifyReport turns
								// into a null template.
								case 't': m_strTemplate = strOption.Substring (2); break;
								case 'x': m_strDataSource = strOption.Substring (2); break;
								case 'v': m_bViewPrinterSetting = true; break;
								case 'b': m_bBlankPrinterSettings = true; break;
								case 'c': m_bCompressReportXML = true; break;
								default: throw new FormatException ();
							}
							break;
						default:
							// Only one file argument is allowed; a second one throws, which stops
							// parsing and shows the usage text.
							if (strSingleFileName != null)
							{
								throw new FormatException ();
							}
							strSingleFileName = strOption;
							bUsage = true;
							break;
					}
				}
				catch
				{
					// Any exception from parsing lands here. The loop stops at the first bad
					// argument.
					Console.WriteLine ("Unrecognised option: {0}", strOption);
					bUsage = false;
					break;
				}
			}

			// Assuming user is after help if no parameters, only then show the title line
			if (bUsage == false)
			{
				// The title line appears only when there are no arguments at all, not after a
				// parse error.
				if (args.Length == 0)
				{
					Console.WriteLine ("RepFlag.exe  Modifies the flags for reports");
				}
				Console.WriteLine ();
				Console.WriteLine ("Usage:");
				Console.WriteLine (" RepFlag.exe <filename> [options]");
				Console.WriteLine ();
				Console.WriteLine ("Options:");
				Console.WriteLine (" /s            Recurses through any subdirectories");
				Console.WriteLine (" /d            Displays the flags for each report");
				Console.WriteLine (" /p            Displays the flags for each report, including the template flag");
				Console.WriteLine (" /l            Reset Last Run Date for each report");
				Console.WriteLine (" /v            View Printer Setting nodes from Report XML");
				Console.WriteLine (" /b            Blank Printer Setting nodes from Report XML");
				Console.WriteLine (" /c            Compress Report XML (when used with /b)");
				Console.WriteLine (" /x <name>     Change the datasource for each report");
				Console.WriteLine (" /a+[num]      Adds the specified number to the app-specific data");
				Console.WriteLine (" /a-[num]      Subtracts the specified number from the app-specific data");
				Console.WriteLine (" /a=[num]      Sets the app-specific data to the specified number");
				Console.WriteLine (" /t<filename>  Sets the template to the specified filename (blank for none)");
				Console.WriteLine (" /g<tags>      Sets the tags to the specified value (blank for none)");
				Console.WriteLine (" +[flag]       Sets the specified flag");
				Console.WriteLine (" -[flag]       Unsets the specified flag");
				Console.WriteLine (" =[flag]       Sets only the specified flag and unsets all others");
				Console.WriteLine ();
				Console.WriteLine ("Flags:");
				Console.WriteLine (" e or f        Fixed - the report is read-only");
				Console.WriteLine (" d             Non eDitable - can't be opened in design mode");
				Console.WriteLine (" r             Remove the printer settings from the report");
				Console.WriteLine (" rp            Remove the printer settings from the report but not the extended multiprinter settings");
				Console.WriteLine (" n             The report cannot be added to the favourites");
				Console.WriteLine (" c             Reset the app-specific data on Save As");
				return;
			}

			// Determine the correct filename and path
			if (!Path.IsPathRooted (strSingleFileName))
			{
				// A relative path is resolved against the current directory. The last segment may
				// hold wildcards and is passed on unchanged as the search pattern.
				strSingleFileName = Path.Combine (Environment.CurrentDirectory, strSingleFileName);
			}
			string strPath = Path.GetDirectoryName (strSingleFileName);

			// Determine whether we're using a wildcard or an actual filename
			string strWildcard = Path.GetFileName (strSingleFileName);
			ModifyReports (strPath, strWildcard);
		}

		private static void ModifyReports (string path, string wildcard)
		{
			// /s widens the search to every subdirectory below the base path.
			SearchOption searchOption = m_bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			foreach (string filepath in Directory.GetFiles (path, wildcard, searchOption))
			{
				// ModifyReport catches its own exceptions, so one bad file does not stop the loop.
				ModifyReport (filepath);
			}
		}

		/// <summary>
		/// Data modifications run first, then flag modifications in argument order, then the
		/// last-run reset. The header is written back only if at least one of these was requested,
		/// so a dump-only run leaves the file untouched.
		/// </summary>
		private static void ModifyHeader (ReportHeader oHeader, string filename)
		{
			foreach (DataModification dataMod in m_oDataModifications)
			{
				dataMod.Apply (ref oHeader);
			}

			foreach (FlagModification flagMod in m_oFlagModifications)
			{
				flagMod.Apply (ref oHeader);
			}

			if (m_bResetLastRunDate)
			{
				// DateTime.MinValue is the value this tool writes as a reset last run date.
				oHeader.LastRunDate = DateTime.MinValue;
			}

			if (m_oDataModifications.Count > 0
				|| m_oFlagModifications.Count > 0
				|| m_bResetLastRunDate)
			{
				IReportFile oRepFile = ReportFileIOFactory.CreateReportFile(filename, null);

				// The header write happens inside the ReadOnlyRemover scope, and the stream is
				// closed before that scope is disposed.
				using (ReadOnlyRemover oRepFileReader = new ReadOnlyRemover(oRepFile))
				{
					using (FileStream oFs = oRepFile.OpenWriteFileStream ())
					{
						oHeader.Save (oFs);
					}
				}
			}
		}

		private static void ModifyReport (string filename)
		{
			try
			{
				Sage.Reporting.Model.IReport oReport = null;
				ExtendedMultiPrinterSettings oExtendedMultiPrinterSetting = null;
				ReportHeader oHeader;

				// For a partial clear, the ExtendedMultiPrinterSettings attribute is read before
				// ModifyHeader writes the header. It is found under the type's name and kept so it
				// can be added back to the report loaded below.
				if (m_bPartialClearPrinterSettings)
				{
					if ((m_strTemplate != null) || !String.IsNullOrEmpty (m_strDataSource) ||
						m_bClearPrinterSettings || !String.IsNullOrEmpty (m_strTags))
					{
						// If a partial clearing of the printer settings is being applied, retrieve the extended multiprinter
						// settings from the unmodified report ready for re-adding below (if it exists)
						Sage.Reporting.Model.IReport oOriginalReport = ReportFile.LoadFile (ReportFileIOFactory.CreateReportFile (filename, null));
						string strExtendedMultiPrinterSettings = typeof(ExtendedMultiPrinterSettings).Name;
						if (oOriginalReport.Attributes.ContainsKey(strExtendedMultiPrinterSettings))
						{
							oExtendedMultiPrinterSetting = oOriginalReport.Attributes[strExtendedMultiPrinterSettings] as ExtendedMultiPrinterSettings;
						}
					}
				}

				// This in-memory header keeps the changes made by ModifyHeader, and the dump below
				// prints from it.
				oHeader = ReportFile.LoadFileHeader (ReportFileIOFactory.CreateReportFile (filename, null));
				ModifyHeader (oHeader, filename);

				// The full report is loaded and saved only for options stored in the report
				// itself, not in its header.
				if ((m_strTemplate != null) || !String.IsNullOrEmpty(m_strDataSource) || m_bClearPrinterSettings || !String.IsNullOrEmpty(m_strTags))
				{
					// Load the report
					oReport = ReportFile.LoadFile (ReportFileIOFactory.CreateReportFile (filename, null));

					// The saved attribute is added back only when the reloaded report lacks it, so
					// an attribute that survived is not duplicated.
					if (m_bPartialClearPrinterSettings && (oExtendedMultiPrinterSetting != null))
					{
						string strExtendedMultiPrinterSettings = typeof(ExtendedMultiPrinterSettings).Name;
						if (!oReport.Attributes.ContainsKey(strExtendedMultiPrinterSettings))
						{
							oReport.Attributes.Add(strExtendedMultiPrinterSettings, oExtendedMultiPrinterSetting);
						}
					}

					string strOriginalTemplate = oReport.Template;
					string strOriginalDataProvider = oReport.DataProvider;
					string strOriginalTags = oReport.Tags;

					if (m_strTemplate != null)
					{
						if (m_strTemplate == string.Empty)
						{
							oReport.Template = null;
						}
						else
						{
							oReport.Template = m_strTemplate;
						}
					}

					if (!string.IsNullOrEmpty(m_strDataSource))
					{
						oReport.DataProvider = m_strDataSource;
					}

					if (m_bClearPrinterSettings == true)
					{
						// Setting the flag on the full report means it is saved with
						// RemovePrinterSettings, not just the header.
						oReport.Flags |= ReportFlags.RemovePrinterSettings;
					}

					if (!String.IsNullOrEmpty(m_strTags))
					{
						oReport.Tags = m_strTags;
					}

					// The comparison uses the raw option values. So a null template, or an empty
					// data source or tags option, that differs from a non-null original also
					// counts as a change and causes a save.
					if ((strOriginalTemplate != m_strTemplate)
						|| (strOriginalDataProvider != m_strDataSource)
						|| (m_bClearPrinterSettings == true)
						|| (strOriginalTags != m_strTags))
					{
						// Save the contents to file
						ReportFile.SaveToFile(oReport, ReportFileIOFactory.CreateReportFile(filename, null));
					}
				}

				// The dump line has six columns for t, f, d, r, n and c, each showing the letter
				// or a space, then the app-specific data in hex and the bare filename. For
				// example, a Fixed report with data 10 and no template prints " f    " followed by
				// " 0xa name".
				if (m_bDump)
				{
					string strTemplateFilename = null;
					if (m_bDumpTemplate)
					{
						// /d alone never loads the full report. /p loads it here unless the
						// template branch above already did.
						if (oReport == null)
							// Load the report
							oReport = ReportFile.LoadFile (ReportFileIOFactory.CreateReportFile (filename, null));

						strTemplateFilename = oReport.Template;
					}
					Console.WriteLine("{0}{1}{2}{3}{4}{5} 0x{6:x} {7}",
						String.IsNullOrEmpty(strTemplateFilename) ? ' ' : 't',
						(oHeader.Flags & ReportFlags.Fixed) == 0 ? ' ' : 'f',
						(oHeader.Flags & ReportFlags.NonEditable) == 0 ? ' ' : 'd',
						(oHeader.Flags & ReportFlags.RemovePrinterSettings) == 0 ? ' ' : 'r',
						(oHeader.Flags & ReportFlags.NotInFavourites) == 0 ? ' ' : 'n',
						(oHeader.Flags & ReportFlags.ResetAppSpecificDataOnSaveAs) == 0 ? ' ' : 'c',
						oHeader.AppSpecificData,
						Path.GetFileName (filename));
				}
				else
				{
					// Display the filename (on the way out so as not to interrupt the dump)
					Console.WriteLine (filename);
				}

				// /v with /b shows the nodes and then removes them, /b alone removes them, and /v
				// alone only shows them. /c only matters when removing.
				if (m_bViewPrinterSetting == true)
				{
					if (m_bBlankPrinterSettings == true)
					{
						RemovePrinterSettings(filename, m_bCompressReportXML, true);
					}
					else
					{
						ViewPrinterSettings (filename);
					}
				}
				else if (m_bBlankPrinterSettings == true)
				{
					RemovePrinterSettings(filename, m_bCompressReportXML, false);
				}
			}
			catch (System.IO.IOException e)
			{
				// An IOException prints its message. Any other exception is reported as "not a
				// report" and the file is skipped.
				Console.Error.WriteLine("{0} could not be modified - {1}", filename, e.Message);
			}
			catch
			{
				Console.Error.WriteLine("{0} not a report, skipping", filename);
			}
		}

		/// <summary>
		/// Each matching element is printed as its full XML followed by a blank line. A null or
		/// empty list prints a marker line instead.
		/// </summary>
		private static void DisplayPrinterSettings(XmlNodeList printerSettings)
		{
			if ((printerSettings != null) && (printerSettings.Count > 0))
			{
				foreach (XmlNode printerSetting in printerSettings)
				{
					Console.WriteLine("{0}", printerSetting.OuterXml);
					Console.WriteLine();
				}
			}
			else
			{
				Console.WriteLine("*** No printer Setting nodes detected ***");
			}
		}

		private static void ViewPrinterSettings(string filename)
		{
			// Open report
			using (FileStream fsInput = new FileStream(filename, FileMode.Open, FileAccess.Read))
			{
				// Get the header
				ReportHeader header;
				// The file is an optional header followed by a gzip body. Reading the header first
				// leaves the stream positioned where GZipStream must start decompressing.
				if (ReportHeader.ContainsHeader(fsInput))
				{
					header = ReportHeader.Load(fsInput);
				}
				else
				{
					header = new ReportHeader();
				}

				header.Flags |= ReportFlags.RemovePrinterSettings;

				string strXml;
				using (GZipStream gs = new GZipStream(fsInput, CompressionMode.Decompress))
				{
					using (StreamReader sr = new StreamReader(gs))
					{
						strXml = sr.ReadToEnd();
					}
				}

				XmlDocument xmlDoc = new XmlDocument();

				xmlDoc.LoadXml(strXml);
				// "//PrinterSettings" selects elements with that name at any depth of the
				// document.
				XmlNodeList printerSettings = xmlDoc.SelectNodes("//PrinterSettings");
				DisplayPrinterSettings(printerSettings);
			}
		}

		/// <summary>
		/// Uses the same read path as ViewPrinterSettings, then removes every matching element. It
		/// writes the file back as the header, now with RemovePrinterSettings set, followed by the
		/// re-serialized XML, gzip-compressed.
		/// </summary>
		private static void RemovePrinterSettings(string filename, bool compressXML, bool viewBeforeRemove)
		{
			// Open report
			using (FileStream fsInput = new FileStream(filename, FileMode.Open, FileAccess.Read))
			{
				// Get the header
				ReportHeader header;
				if (ReportHeader.ContainsHeader(fsInput))
				{
					header = ReportHeader.Load(fsInput);
				}
				else
				{
					header = new ReportHeader();
				}

				header.Flags |= ReportFlags.RemovePrinterSettings;

				string strXml;
				using (GZipStream gs = new GZipStream(fsInput, CompressionMode.Decompress))
				{
					using (StreamReader sr = new StreamReader(gs))
					{
						strXml = sr.ReadToEnd();
					}
				}

				XmlDocument xmlDoc = new XmlDocument();

				xmlDoc.LoadXml(strXml);
				XmlNodeList printerSettings = xmlDoc.SelectNodes("//PrinterSettings");

				if (viewBeforeRemove == true)
				{
					DisplayPrinterSettings(printerSettings);
				}

				foreach (XmlNode printerSetting in printerSettings)
				{
					// Each element is removed through its own parent, so nested settings elements
					// anywhere in the tree are removed as well.
					printerSetting.ParentNode.RemoveChild(printerSetting);
				}

				// InnerXml gives the document without added indentation, and this is the text
				// written when compressXML is true.
				strXml = xmlDoc.InnerXml;

				// Set up indented XML if required (not compressed)
				if (compressXML == false)
				{
					StringBuilder sb = new StringBuilder();
					StringWriter sw = new StringWriter(sb);
					XmlTextWriter xtw = null;
					try
					{
						xtw = new XmlTextWriter(sw);
						// Indented output is used when /c is not given. Closing the writer in the
						// finally block flushes it into sb before sb is read.
						xtw.Formatting = Formatting.Indented;
						xmlDoc.WriteTo(xtw);
					}
					finally
					{
						if (xtw != null)
						{
							xtw.Close();
						}
					}

					strXml = sb.ToString();
				}

				try
				{
					// The file is deleted before writing only when compressing. The output stream
					// opens with OpenOrCreate and is then truncated, so shorter output leaves no
					// old trailing bytes. Failure to delete is ignored.
					if (compressXML == true)
					{
						// Erase the file before continuing
						File.Delete(filename);
					}
				}
				catch (Exception)
				{
				}

				// Resave back out to report
				using (FileStream fsOutput = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
				{
					fsOutput.SetLength(0);
					fsOutput.Seek(0, SeekOrigin.Begin);
					// The header is written before the compressed body, in the same order the read
					// path expects.
					header.Save(fsOutput);

					// The body is written as UTF-8 bytes without a byte order mark.
					byte[] tmp = Encoding.UTF8.GetBytes(strXml);

					// With leaveOpen false, disposing the GZip stream flushes the compressed data
					// and closes fsOutput as well.
					using (GZipStream gsCompression = new GZipStream(fsOutput, CompressionMode.Compress, false))
					{
						gsCompression.Write(tmp, 0, tmp.Length);
					}
				}

				Console.WriteLine("Printer setting nodes in {0} removed from report XML", filename);
			}
		}
	}
}
