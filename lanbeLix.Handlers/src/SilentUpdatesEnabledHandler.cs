/*
 * Reads and switches a flag stored in an XML entity file in a shared folder under the common
 * application data directory. GetCurrentEntityFilePath picks the matching file whose name holds
 * the highest dotted version, and FromXml loads its eight fields. GetValue reports "True" only
 * when ProductId equals the enabled id. Handle("True") or Handle("False") writes the file again
 * through ToXml with the enabled or disabled id, keeping the other seven fields as read. Failures
 * report the exception to ManagedExceptionHelper and return "False".
 */
using lanbeLix;
using lanbeLix.Interfaces;
using CalbeTro.Sentry.Helpers;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

[Export(typeof(IClientHandler))]
public class SilentUpdatesEnabledHandler : ClientHandler
{
    /// <summary>
    /// The only ProductId that GetValue reads as on; any other value, the disabled id included,
    /// reads as off.
    /// </summary>
    private static string PRODUCT_ID_ENABLED = "QuaviTia.SBD.Payroll.Silent";
    /// <summary>
    /// Written by Handle("False"); GetValue never compares against it.
    /// </summary>
    private static string PRODUCT_ID_DISABLED = "QuaviTia.SBD.Payroll.Silent.DISABLED";

    #region ClientHandler Interface

    public override string GetName()
    {
        return "SilentUpdatesEnabled";
    }

    public override string GetValue()
    {
        // An empty path means either no file matched or the search threw; both read as off.
        var entityFilePath = GetCurrentEntityFilePath();
        if (string.IsNullOrEmpty(entityFilePath))
        {
            return System.Boolean.FalseString;
        }

        // Fields start empty, so a file without a ProductId element leaves productId empty, and
        // that compares as not enabled.
        var productId = string.Empty;
        var version = string.Empty;
        var culture = string.Empty;
        var serialNumber = string.Empty;
        var command = string.Empty;
        var keyFile = string.Empty;
        var blockingExe = string.Empty;
        var period = string.Empty;

        try
        {
            if (File.Exists(entityFilePath))
            {
                // FromXml returns false after any read or parse error, which also gives "False".
                if (FromXml(entityFilePath, ref productId, ref version, ref culture, ref serialNumber, ref command, ref keyFile, ref blockingExe, ref period))
                {
                    // Exact, case-sensitive ordinal comparison; a ProductId holding the disabled
                    // id gives "False".
                    return (productId.Equals(PRODUCT_ID_ENABLED)).ToString();
                }
                else
                {
                    return System.Boolean.FalseString;
                }
            }
            else
            {
                return System.Boolean.FalseString;
            }
        }
        catch (Exception ex)
        {
            // The exception is reported and then swallowed, so the caller always gets a boolean
            // string.
            ManagedExceptionHelper.CaptureException(ex);
            return System.Boolean.FalseString;
        }
    }


    public override object Handle(string value)
    {
        var entityFilePath = GetCurrentEntityFilePath();
        // With no current entity file nothing is created, and the call falls through to "False".
        if (!string.IsNullOrEmpty(entityFilePath))
        {
            // Only the exact strings "True" and "False" are accepted; "true" in lower case, for
            // example, falls through to "False".
            if (value.Equals(System.Boolean.TrueString) || value.Equals(System.Boolean.FalseString))
            {
                var productId = string.Empty;
                var version = string.Empty;
                var culture = string.Empty;
                var serialNumber = string.Empty;
                var command = string.Empty;
                var keyFile = string.Empty;
                var blockingExe = string.Empty;
                var period = string.Empty;

                try
                {
                    // The file must exist and parse, so the other seven fields read here can be
                    // carried into the new file.
                    if (File.Exists(entityFilePath) &&
                        FromXml(entityFilePath, ref productId, ref version, ref culture, ref serialNumber,
                        ref command, ref keyFile, ref blockingExe, ref period))
                    {
                        var newProductId = null as string;
                        if (value.Equals(System.Boolean.TrueString))
                        {
                            newProductId = PRODUCT_ID_ENABLED;
                        }
                        else
                        {
                            newProductId = PRODUCT_ID_DISABLED;
                        }

                        // The file is written again only when the id changes; an unchanged setting
                        // returns "True" without touching it.
                        if (!productId.Equals(newProductId))
                        {
                            File.Delete(entityFilePath);
                            // ToXml recreates the file at the same path, and its success flag
                            // becomes "True" or "False".
                            return ToXml(entityFilePath, newProductId, version, culture, serialNumber,
                                command, keyFile, blockingExe, period).ToString();
                        }
                        else
                        {
                            return System.Boolean.TrueString;
                        }
                    }
                    else
                    {
                        return System.Boolean.FalseString;
                    }
                }
                catch (Exception ex)
                {
                    ManagedExceptionHelper.CaptureException(ex);
                    return System.Boolean.FalseString;
                }
            }
        }

        return System.Boolean.FalseString;
    }
    #endregion

    #region methods
    /// <summary>
    /// Writes an Entity root with the eight fields as child elements, in the order FromXml tests
    /// for them, and returns false after reporting any exception.
    /// </summary>
    private bool ToXml(string FileName, string productId, string version, string culture, string serialNumber, string command, string keyFile, string blockingExe, string period)
    {
        try
        {
            var settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.UTF8;
            settings.Indent = true;
            // XmlWriter.Create at a path creates the file or overwrites an existing one.
            var writer = XmlWriter.Create(FileName, settings);
            writer.WriteStartDocument();
            //Start Entity element
            writer.WriteStartElement("Entity");

            // Declares the xsi and xsd namespace prefixes on the Entity element.
            writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");

            #region Product Id elemt
            writer.WriteStartElement("ProductId");
            writer.WriteString(productId);
            // A full end tag writes an empty value as an open and close pair instead of a
            // self-closing element.
            writer.WriteFullEndElement();
            #endregion

            #region Version element
            writer.WriteStartElement("Version");
            writer.WriteString(version);
            writer.WriteFullEndElement();
            #endregion

            #region Culture element
            writer.WriteStartElement("Culture");
            writer.WriteString(culture);
            writer.WriteFullEndElement();
            #endregion

            #region SerialNumber element
            writer.WriteStartElement("SerialNumber");
            writer.WriteString(serialNumber);
            writer.WriteFullEndElement();
            #endregion

            #region Command element
            writer.WriteStartElement("Command");
            writer.WriteString(command);
            writer.WriteFullEndElement();
            #endregion

            #region KeyFile element
            writer.WriteStartElement("KeyFile");
            writer.WriteString(keyFile);
            writer.WriteFullEndElement();
            #endregion

            #region BlockingExe element
            writer.WriteStartElement("BlockingExe");
            writer.WriteString(blockingExe);
            writer.WriteFullEndElement();
            #endregion

            #region Period element
            writer.WriteStartElement("Period");
            writer.WriteString(period);
            writer.WriteFullEndElement();
            #endregion

            //End Entity Element
            writer.WriteEndElement();
            // Closes any elements still open, then Flush and Close finish the file before true is
            // returned.
            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();
            return true;
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
            return false;
        }
    }

    /// <summary>
    /// Copies the text of each element named like one of the eight fields into the matching ref
    /// argument, at any depth; fields with no element keep the value passed in.
    /// </summary>
    private bool FromXml(string FileName, ref string productId, ref string version, ref string culture, ref string serialNumber, ref string command, ref string keyFile, ref string blockingExe, ref string period)
    {
        try
        {
            var settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            var reader = XmlReader.Create(FileName, settings);
            if (reader == null)
            {
                return false;
            }

            // Moves to the root element, so the loop begins with its children.
            reader.MoveToContent();
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "ProductId")
                    {
                        // Reading the start tag, text and end tag consumes the whole element and
                        // leaves the reader on the next node, which the later tests examine. In
                        // the order ToXml writes, all eight fields are read in one loop pass.
                        reader.ReadStartElement();
                        productId = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "Version")
                    {
                        reader.ReadStartElement();
                        version = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "Culture")
                    {
                        reader.ReadStartElement();
                        culture = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "SerialNumber")
                    {
                        reader.ReadStartElement();
                        serialNumber = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "Command")
                    {
                        reader.ReadStartElement();
                        command = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "KeyFile")
                    {
                        reader.ReadStartElement();
                        keyFile = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "BlockingExe")
                    {
                        reader.ReadStartElement();
                        blockingExe = reader.ReadString();
                        reader.ReadEndElement();
                    }

                    if (reader.Name == "Period")
                    {
                        reader.ReadStartElement();
                        period = reader.ReadString();
                        reader.ReadEndElement();
                    }
                }
            }

            reader.Close();
            // True even when no field element was found, with every argument left as passed in.
            return true;
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
            return false;
        }
    }

    /// <summary>
    /// Gets path to the current entity file based on file version info
    /// </summary>
    /// <returns></returns>
    private string GetCurrentEntityFilePath()
    {
        try
        {
            var directoryInfo = new DirectoryInfo(GetEntityFileLocation());
            // Matches the first run of digits with at least one dotted part; a name ending
            // "Silent.2.1.0.xml" gives "2.1.0".
            Regex regex = new Regex(@"\d+(\.\d+)+");
            // Starts at 0.0, so a file is chosen only if its parsed version is higher.
            var biggestVersion = new System.Version();
            var currentVersion = new System.Version();

            var fileName = string.Empty;
            var tempFileName = string.Empty;
            var regexVersionMatch = string.Empty;

            // The pattern also matches files whose names carry the DISABLED suffix.
            var files = directoryInfo.GetFiles("QuaviTia.SBD.Payroll.Silent*.xml");

            FileInfo fileInfo;
            foreach (var file in files)
            {
                fileInfo = file;
                tempFileName = fileInfo.Name;
                regexVersionMatch = regex.Match(tempFileName).Value;

                // Names with no parsable version are skipped; on equal versions the first file
                // found is kept, because the comparison is strict.
                if (System.Version.TryParse(regexVersionMatch, out currentVersion) && currentVersion > biggestVersion)
                {
                    biggestVersion = currentVersion;
                    fileName = fileInfo.FullName;
                }
            }

            // Empty when no file in the folder qualified.
            return fileName;
        }
        catch (Exception ex)
        {
            // A missing folder makes GetFiles throw; the exception is reported and an empty path
            // returned.
            ManagedExceptionHelper.CaptureException(ex);
        }

        return string.Empty;
    }

    /// <summary>
    /// Gets the entity file location
    /// </summary>
    /// <returns></returns>
    private string GetEntityFileLocation()
    {
        var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        var entityPath = @"Sage\Shared\AutoUpdateManager\V2\Entities\";
        // The relative part is appended to the common application data folder and keeps its
        // trailing backslash.
        var entityFileLocation = Path.Combine(commonAppData, entityPath);

        return entityFileLocation;
    }

    #endregion
}
