/*
 * Finds the newest versioned settings XML in a fixed folder under the common application-data
 * directory, and loads it into the static Entity. It then saves the file back with ProductId
 * switched between an enabled and a disabled identifier. The constructor picks the file,
 * ReadEntityFile must succeed before UpdateEntityFile can write anything, and the OptedIn value
 * the caller sets in between decides what is saved. Failures never throw to the caller: each
 * method returns false or an empty name and leaves a user-facing text in ErrorMessage.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace BackgroundUpdatesOptInManager
{
    public class EntityFileHandler
    {
        #region private fields
        private readonly XmlSerializer _xmlSerializer;
        private const string PRODUCT_ID_ENABLED = "QuaviTia.SBD.Payroll.Silent";
        private const string PRODUCT_ID_DISABLED = "QuaviTia.SBD.Payroll.Silent.DISABLED";
        #endregion

        public string ErrorMessage { get; set; }
        public string EntityFileName { get; set; }
        public string EntityFileLocation { get; set; }
        public string EntityFileFullPath { get { return Path.Combine(EntityFileLocation, EntityFileName); } }
        public bool OptedIn { get; set; }
        /// <summary>
        /// Static, so every handler instance shares the last entity read, and UpdateEntityFile
        /// saves whichever one that is.
        /// </summary>
        public static Entity Entity { get; set; }

        #region constructor
        public EntityFileHandler()
        {
            // Must be set before GetLatestEntityFileName runs, because that method searches this
            // folder.
            EntityFileLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Sage\Shared\AutoUpdateManager\V2\Entities\");
            _xmlSerializer = new XmlSerializer(typeof(Entity));
            OptedIn = false;
            // If no file is found this is string.Empty, so EntityFileFullPath is just the folder,
            // File.Exists is false, and ReadEntityFile reports the file as missing.
            EntityFileName = GetLatestEntityFileName();
        }
        #endregion

        #region public methods
        public bool ReadEntityFile()
        {
            // A missing file is reported here rather than through the IOException handler, which
            // gives it a reinstall message.
            if (!File.Exists(EntityFileFullPath))
            {
                ErrorMessage = "The Background Updates settings file could not be found. To resolve this, please reinstall your software.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
                return false;
            }

            try
            {
                using (var fileStream = new FileStream(EntityFileFullPath, FileMode.Open))
                {
                    // Deserialization errors surface as non-IO exceptions and fall through to the
                    // general handler below.
                    Entity = (Entity)_xmlSerializer.Deserialize(fileStream);
                    if (Entity != null)
                    {
                        // The match ignores case and must be exact, so the disabled ID or any
                        // other value leaves OptedIn false.
                        OptedIn = (string.Compare(Entity.ProductId, PRODUCT_ID_ENABLED, StringComparison.InvariantCultureIgnoreCase) == 0);
                        return true;
                    }
                }
            }
            catch (IOException)
            {
                ErrorMessage = "The file " + EntityFileFullPath + " could not be opened. It may be in use or open by another user.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
            }
            catch (Exception)
            {
                ErrorMessage = "There’s a problem with your installation of Fabrikam Wages Desk, meaning we can’t open Background Updates. To resolve this, please reinstall your software.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
            }
            return false;
        }
        public bool UpdateEntityFile()
        {
            // With no entity loaded (ReadEntityFile not called or failed) nothing is written, and
            // the method returns false.
            if (Entity != null)
            {
                Entity.ProductId = OptedIn ? PRODUCT_ID_ENABLED : PRODUCT_ID_DISABLED;

                try
                {
                    // The old file is deleted and then recreated. If the write then fails, the
                    // file may be gone.
                    if (File.Exists(EntityFileFullPath))
                    {
                        File.Delete(EntityFileFullPath);
                    }

                    using (var textWriter = new StreamWriter(EntityFileFullPath, false, Encoding.UTF8))
                    {
                        _xmlSerializer.Serialize(textWriter, Entity);
                    }
                    return true;
                }
                catch (IOException)
                {
                    ErrorMessage = "The file " + EntityFileFullPath + " could not be saved. It may be in use or open by another user.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
                }
                catch (UnauthorizedAccessException)
                {
                    var info = new FileInfo(EntityFileFullPath);
                    // Read-only files and other access-denied cases get different guidance, chosen
                    // from the file's current attribute.
                    ErrorMessage = info.IsReadOnly ? "The file " + EntityFileFullPath + " is read-only. To resolve this, please clear this read-only attribute.\n\nIf the problem persists, please contact Fabrikam Technical Support." : "Can't access the file " + EntityFileFullPath + ", which may be because you may have insufficient access rights. Check with your IT department and if the problem persists, please contact Fabrikam Technical Support.";
                }
                catch (Exception)
                {
                    ErrorMessage = "There’s a problem with your installation of Fabrikam Wages Desk, meaning we can’t save your changes to Background Updates. To resolve this, please reinstall your software.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
                }
            }
            return false;
        }
        #endregion

        #region private methods
        private string GetLatestEntityFileName()
        {
            var result = string.Empty;
            try
            {
                var dir = new DirectoryInfo(EntityFileLocation);
                // Starts at 0.0, so any file name with a parsable version beats it.
                var version = new Version();
                foreach (var fInfo in dir.GetFiles("QuaviTia.SBD.Payroll.Silent*.xml"))
                {
                    // The first match is kept as a fallback, so a lone file with no readable
                    // version is still chosen.
                    if (string.IsNullOrEmpty(result))
                    {
                        result = fInfo.Name;
                    }
                    // Needs at least one dot: "...Silent.2.10.0.xml" yields "2.10.0", but a bare
                    // "7" doesn't match and fails to parse.
                    var regex = new System.Text.RegularExpressions.Regex(@"\d+(\.\d+)+");
                    var tempVersion = new Version();
                    Version.TryParse(regex.Match(fInfo.Name).Value, out tempVersion);
                    // A failed parse leaves tempVersion null, and that never compares greater.
                    // Comparison is numeric, so 2.10.0 beats 2.9.0, which a string compare would
                    // not give.
                    if (tempVersion > version)
                    {
                        version = tempVersion;
                        result = fInfo.Name;
                    }
                }

                // No files matched, so the caller gets an empty name and this message.
                if (string.IsNullOrEmpty(result))
                {
                    ErrorMessage = "The Background Updates settings file could not be found. To resolve this, please reinstall your software.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
                }
            }
            catch (DirectoryNotFoundException)
            {
                // The result stays empty, so a later ReadEntityFile also fails.
                ErrorMessage = "The folder " + EntityFileLocation + " could not be found. To resolve this, please reinstall your software.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
            }
            catch (Exception)
            {
                ErrorMessage = "There’s a problem with your installation of Fabrikam Wages Desk. To resolve this, please reinstall your software.\n\nIf the problem persists, please contact Fabrikam Technical Support.";
            }
            return result;
        }

        #endregion
    }
}
