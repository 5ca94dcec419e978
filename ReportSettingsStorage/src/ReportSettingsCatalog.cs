/*
 * XML shape of the settings catalog file. A ReportSettingsCatalog root holds a ReportSettings
 * array with one Report per report file, each carrying margins, printer offsets and printer paper
 * settings. Path, printer name, paper source name and paper size name are written as attributes,
 * and the rest as child elements.
 */
using System.Xml.Serialization;

namespace ReportSettingsStorage
{
    /// <summary>
    /// Used for XML file serialization
    /// </summary>
    [XmlRoot]
    public class ReportSettingsCatalog
    {
        /// <summary>
        /// Serialized as a ReportSettings wrapper element. An empty or absent array makes
        /// ReportCatalogReader treat the catalog as invalid.
        /// </summary>
        [XmlArray("ReportSettings")]
        public Report[] Settings { get; set; }
    }

    public class Report
    {
        [XmlAttribute("path")]
        public string Path { get; set; }
        public ReportMargins Margins { get; set; }
        public ReportOffsets Offsets { get; set; }
        public PrinterSettings Printer { get; set; }

        /// <summary>
        /// Nested objects are created up front so the extractor and deserialization can set their
        /// members without null checks.
        /// </summary>
        public Report()
        {
            Margins = new ReportMargins();
            Offsets = new ReportOffsets();
            Printer = new PrinterSettings();
        }
    }

    public class ReportMargins
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public class ReportOffsets
    {
        public double Horizontal { get; set; }
        public double Vertical { get; set; }
    }

    public class PrinterSettings
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        public PrinterSettings_PaperSource PaperSource { get; set; }
        public PrinterSettings_PaperSize PaperSize { get; set; }

        public PrinterSettings()
        {
            PaperSource = new PrinterSettings_PaperSource();
            PaperSize = new PrinterSettings_PaperSize();
        }
    }

    public class PrinterSettings_PaperSource
    {
        [XmlAttribute("source")]
        public string Source { get; set; }
        public int RawKind { get; set; }
    }

    public class PrinterSettings_PaperSize
    {
        [XmlAttribute("name")]
        public string PaperName { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int RawKind { get; set; }
    }
}
