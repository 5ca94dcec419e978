/*
 * Reads the FPS file at one path as an XmlDocument through XmlFileHandlerScrambled and writes it
 * to another path with XmlUtilities.ToFile.
 */
using System.IO;
using System.Xml;

namespace FPSViewer
{
    public class XmlExportManager
    {
        // ctor.
        public XmlExportManager()
        {
        }

        // Export.
        public void Export(string fpsFilePath, string outputFilePath)
        {
            ExportToXml(fpsFilePath, outputFilePath);
        }

        // Export to xml.
        void ExportToXml(string fpsFilePath, string outputFilePath)
        {
            // Validate.
            if (string.IsNullOrEmpty(fpsFilePath)) return;
            if (string.IsNullOrEmpty(outputFilePath)) return;
            FileInfo fi = new FileInfo(fpsFilePath);
            // A missing input file, like an empty path, ends the export silently: nothing is
            // written and no exception is thrown.
            if (!fi.Exists) return;

            // Initialize.
            XmlDocument xml = new XmlFileHandlerScrambled().Read<XmlDocument>(fpsFilePath);
            XmlUtilities.ToFile(xml, outputFilePath);
        }
    }
}
