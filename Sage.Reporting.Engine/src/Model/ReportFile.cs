using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	/// <summary>
	/// The binary header in front of a report file's body: the report's flags, a number the
	/// application keeps with the report, and when the report last ran. It is of fixed size, so
	/// it can be written over in place without touching the body after it.
	/// </summary>
	public class ReportHeader
	{
		/// <summary>
		/// The number of bytes a header takes: the mark, the version, the flags, the application's
		/// number and the last run date.
		/// </summary>
		public const int Size = 24;

		private const int Version = 1;
		private static readonly byte[] Mark = { (byte)'R', (byte)'P', (byte)'T', (byte)'H' };

		public ReportHeader()
		{
			LastRunDate = DateTime.MinValue;
		}

		public ReportFlags Flags { get; set; }

		public int AppSpecificData { get; set; }

		public DateTime LastRunDate { get; set; }

		/// <summary>
		/// Whether a header starts at the stream's position; the position is left where it was.
		/// </summary>
		public static bool ContainsHeader(Stream stream)
		{
			long position = stream.Position;
			byte[] mark = new byte[Mark.Length];
			int read = stream.Read(mark, 0, mark.Length);
			stream.Position = position;

			if (read != Mark.Length)
			{
				return false;
			}

			for (int i = 0; i < Mark.Length; ++i)
			{
				if (mark[i] != Mark[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the header at the stream's position and leaves the stream after it.
		/// </summary>
		public static ReportHeader Load(Stream stream)
		{
			if (!ContainsHeader(stream))
			{
				throw new InvalidDataException("The stream holds no report header.");
			}

			BinaryReader reader = new BinaryReader(stream);
			reader.ReadBytes(Mark.Length);
			int version = reader.ReadInt32();
			if (version != Version)
			{
				throw new InvalidDataException(string.Format("Report header version {0} is not known.", version));
			}

			ReportHeader header = new ReportHeader();
			header.Flags = (ReportFlags)reader.ReadInt32();
			header.AppSpecificData = reader.ReadInt32();
			header.LastRunDate = DateTime.FromBinary(reader.ReadInt64());
			return header;
		}

		/// <summary>
		/// Writes the header at the stream's position.
		/// </summary>
		public void Save(Stream stream)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(Mark);
			writer.Write(Version);
			writer.Write((int)Flags);
			writer.Write(AppSpecificData);
			writer.Write(LastRunDate.ToBinary());
			writer.Flush();
		}
	}

	/// <summary>
	/// A report file as the engine opens it.
	/// </summary>
	public interface IReportFile
	{
		string FileName { get; }

		FileStream OpenReadFileStream();

		/// <summary>
		/// Opens the file for writing at its start, keeping what is already there.
		/// </summary>
		FileStream OpenWriteFileStream();
	}

	internal class LocalReportFile : IReportFile
	{
		public LocalReportFile(string fileName)
		{
			FileName = fileName;
		}

		public string FileName { get; private set; }

		public FileStream OpenReadFileStream()
		{
			return new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
		}

		public FileStream OpenWriteFileStream()
		{
			return new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
		}
	}

	public static class ReportFileIOFactory
	{
		/// <summary>
		/// The report file of that name on disk. Reports kept in a data provider's own file system
		/// are opened through it instead; this engine has none, so the provider must be null.
		/// </summary>
		public static IReportFile CreateReportFile(string fileName, Sage.Reporting.Services.VFS.IVFSProvider vfsProvider)
		{
			if (vfsProvider != null)
			{
				throw new ArgumentException("Only report files on disk are opened here.", "vfsProvider");
			}
			return new LocalReportFile(fileName);
		}
	}

	/// <summary>
	/// Clears a report file's read-only attribute for as long as it is not disposed, and puts it
	/// back afterwards.
	/// </summary>
	public sealed class ReadOnlyRemover : IDisposable
	{
		private readonly string _fileName;
		private readonly bool _wasReadOnly;

		public ReadOnlyRemover(IReportFile reportFile)
		{
			_fileName = reportFile.FileName;
			if (File.Exists(_fileName))
			{
				FileAttributes attributes = File.GetAttributes(_fileName);
				_wasReadOnly = (attributes & FileAttributes.ReadOnly) != 0;
				if (_wasReadOnly)
				{
					File.SetAttributes(_fileName, attributes & ~FileAttributes.ReadOnly);
				}
			}
		}

		public void Dispose()
		{
			if (_wasReadOnly && File.Exists(_fileName))
			{
				File.SetAttributes(_fileName, File.GetAttributes(_fileName) | FileAttributes.ReadOnly);
			}
		}
	}

	/// <summary>
	/// Reads and writes report files: a header (see <see cref="ReportHeader"/>) followed by the
	/// report's XML, gzip-compressed. A file without a header is read with an empty one.
	/// </summary>
	public static class ReportFile
	{
		public static IReport LoadFile(string fileName)
		{
			return LoadFile(ReportFileIOFactory.CreateReportFile(fileName, null));
		}

		public static IReport LoadFile(IReportFile file)
		{
			using (FileStream stream = file.OpenReadFileStream())
			{
				ReportHeader header = ReportHeader.ContainsHeader(stream) ? ReportHeader.Load(stream) : new ReportHeader();

				XmlDocument document = new XmlDocument();
				using (GZipStream body = new GZipStream(stream, CompressionMode.Decompress))
				{
					document.Load(body);
				}

				Report report = ReportXml.Read(document);
				report.Flags = header.Flags;
				report.AppSpecificData = header.AppSpecificData;
				report.LastRunDate = header.LastRunDate;
				return report;
			}
		}

		/// <summary>
		/// The file's header; a file without one is not a report and fails with
		/// <see cref="InvalidDataException"/>.
		/// </summary>
		public static ReportHeader LoadFileHeader(IReportFile file)
		{
			using (FileStream stream = file.OpenReadFileStream())
			{
				return ReportHeader.Load(stream);
			}
		}

		public static void SaveToFile(IReport report, string fileName)
		{
			SaveToFile(report, ReportFileIOFactory.CreateReportFile(fileName, null));
		}

		/// <summary>
		/// Writes the report over the file. Where the report's flags say so, its printer settings
		/// are left out.
		/// </summary>
		public static void SaveToFile(IReport report, IReportFile file)
		{
			ReportHeader header = new ReportHeader();
			header.Flags = report.Flags;
			Report engineReport = report as Report;
			if (engineReport != null)
			{
				header.AppSpecificData = engineReport.AppSpecificData;
				header.LastRunDate = engineReport.LastRunDate;
			}

			XmlDocument document = ReportXml.Write(report, (report.Flags & ReportFlags.RemovePrinterSettings) == 0);

			using (FileStream stream = file.OpenWriteFileStream())
			{
				stream.SetLength(0);
				header.Save(stream);
				using (GZipStream body = new GZipStream(stream, CompressionMode.Compress, true))
				using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
				{
					document.Save(writer);
				}
			}
		}
	}
}
