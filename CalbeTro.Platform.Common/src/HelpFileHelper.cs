/*
 * Works out where a help file lives. The name comes from a help-file attribute when one is set, or
 * from a default otherwise, and it is combined with the folder of the assembly holding this code.
 * The public overloads take a list of Attribute, an application or an ISBDAttributes collection,
 * and all of them end in the private string overload, which applies the default to a null or empty
 * name. GetHelpFile reads the same attribute as a two-element array holding a location and an ID.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

using CalbeTroPlatformInterfaces;

using CalbeTro.Platform.DotNet;

using Attribute = CalbeTro.Platform.Common.Attribute;

namespace CalbeTro.Platform.Common
{
    /// <summary>
    /// Location and ID pair filled by GetHelpFile.
    /// </summary>
    public class HelpFile
    {
        string _helpFileLocation;
        string _Id;

        public string HelpFileLocation
        {
            get { return _helpFileLocation; }
            set { _helpFileLocation = value; }
        }

        public string ID
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }

    public class HelpFileHelper
    {
        private const string DefaultHelpFileName = "Sage_help.chm";

        public const string ATTRIB_HELP_FILE_NAME = "__DALRONO__DesktopHelpFileName";

        private HelpFileHelper()
        {
        }

        public static string GetHelpFilePath()
        {
            return GetHelpFilePath(string.Empty);
        }

        public static string GetHelpFilePath(List<Attribute> attributes)
        {
            string helpFileName = DefaultHelpFileName;
            // The first matching attribute with a non-empty value wins; any later ones are
            // ignored.
            foreach (Attribute attribute in attributes)
            {
                if (attribute.Key == ATTRIB_HELP_FILE_NAME && !string.IsNullOrEmpty(attribute.Value)) 
                {
                    helpFileName = attribute.Value;
                    break;
                }
            }
            return GetHelpFilePath(helpFileName);
        }

        public static string GetHelpFilePath(ISBDApplication application)
        {
            ISBDAttributes attributes = null;
            if (application != null )
            {
                attributes = application.Attributes;
            }

            // attributes is typed ISBDAttributes, so this calls that overload; a null application
            // leads to the default name.
            return GetHelpFilePath(attributes);
        }

        public static string GetHelpFilePath(ISBDAttributes attributes)
        {
            string helpFileName = DefaultHelpFileName;
            if (attributes != null)
            {
                object helpFile = attributes[ATTRIB_HELP_FILE_NAME];
                if (helpFile != null)
                {
                    // A value that is not a string gives null here, which then falls back to the
                    // default name; a string[] meant for GetHelpFile therefore yields the default
                    // path.
                    helpFileName = helpFile as string;
                }
            }
            return GetHelpFilePath(helpFileName);
        }

        public static HelpFile GetHelpFile(ISBDAttributes attributes)
        {
            HelpFile HelpFile = new HelpFile();
            if (attributes != null)
            {
                object helpFile = attributes[ATTRIB_HELP_FILE_NAME];
                if (helpFile != null)
                {
                    string[] help = helpFile as string[];
                    // Only a string array of exactly two items is used, read as location then ID;
                    // anything else gives the default file and an empty ID.
                    if (help != null && help.Length == 2)
                    {
                        HelpFile.HelpFileLocation = help[0];
                        HelpFile.ID = help[1];
                        return HelpFile;
                    }
                    
                }
            }
            HelpFile.HelpFileLocation = DefaultHelpFileName;
            HelpFile.ID = string.Empty;
            return HelpFile;
        }

        private static string GetHelpFilePath(string helpFileName)
        {
            string file = string.IsNullOrEmpty(helpFileName) ? DefaultHelpFileName : helpFileName;

            // Path.Combine returns file unchanged when it is already a rooted path.
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), file);
        }
    }
}
