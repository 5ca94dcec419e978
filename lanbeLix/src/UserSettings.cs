/*
 * Persists the last window rectangle as four named string settings in an XML file, and restores it
 * on construction. The constructor calls Load, which deserializes the file and checks the saved
 * top-left point with IDisplayUtilities. Load falls back to defaults built from the parent handle
 * and minimum width when the point is rejected or nothing was read. GetWindowRectangle and
 * SetWindowRectangle convert between a Rectangle and the stored strings, and Save writes the whole
 * set back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using lanbeLix.Interfaces;
using lanbeLix.Utilities;

namespace lanbeLix
{
    public class UserSettings : IUserSettings
    {
        private readonly IDisplayUtilities _displayUtilities;
        private readonly IntPtr _parent;
        protected string _filename;
        protected XmlUserSettings _settings;
        private readonly int _minWidth;


        #region Setting names

        private readonly string _xCoordinate = "XCoordinate";
        private readonly string _yCoordinate = "YCoordinate";
        private readonly string _width = "Width";
        private readonly string _height = "Height";
        #endregion

        #region  Constructor

        public UserSettings(string filename, IntPtr parent, int minWidth) 
            : this(new DisplayUtilities(), filename, parent, minWidth)
        {
        }

        /// <summary>
        /// Takes the display helper as a parameter; the public constructor passes a new
        /// DisplayUtilities. Loading happens here, so settings are read before any other member is
        /// used.
        /// </summary>
        internal UserSettings(IDisplayUtilities displayUtilities, string filename, IntPtr parent, int minWidth)
        {
            _filename = filename;
            _displayUtilities = displayUtilities;
            _parent = parent;
            _minWidth = minWidth;
            Load();
        }

        #endregion

        #region Public Implementation 

        public bool Save()
        {
            if (!string.IsNullOrEmpty(_filename) && _settings != null)
            {
                // Failures such as an unwritable path are swallowed and surface only as a false
                // return.
                try
                {
                    // Creates the folder if needed. FileMode.Create then overwrites any existing
                    // file rather than appending to it.
                    Directory.CreateDirectory(Path.GetDirectoryName(_filename));
                    var serializer = new XmlSerializer(typeof(XmlUserSettings));
                    var ns = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to an empty namespace keeps XmlSerializer from
                    // adding its default xsi and xsd namespace declarations to the root.
                    ns.Add("", string.Empty);
                    using (var fs = new FileStream(_filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (var writer = new XmlTextWriter(fs, System.Text.Encoding.UTF8))
                        {
                            serializer.Serialize(writer, _settings, ns);
                        }
                    }
                    return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        public void Load()
        {
            // Resets first, so a missing or unreadable file leaves an empty list, which the check
            // at the end turns into defaults.
            _settings = new XmlUserSettings();
            if (File.Exists(_filename))
            {
                try
                {
                    using (var fs = File.OpenRead(_filename))
                    {
                        var serializer = new XmlSerializer(typeof(XmlUserSettings));
                        using (var reader = new StreamReader(fs))
                        {
                            _settings = serializer.Deserialize(reader) as XmlUserSettings ?? new XmlUserSettings();
                        }
                        if (_settings?.Settings?.Count > 0)
                        {
                            var x = GetIntValue(GetSetting(_xCoordinate));
                            var y = GetIntValue(GetSetting(_yCoordinate));
                            // Only the position is validated. A point that the display check
                            // rejects replaces all stored values with defaults, including width
                            // and height.
                            SanitiseLocation(x, y);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Covers a missing file, a failed read and a file with no entries alike.
            if ((_settings?.Settings?.Count ?? 0) == 0)
            {
                ApplyDefaultSettings();
            }
        }

        public Rectangle GetWindowRectangle()
        {
            if (_settings != null)
            {
                var x = GetIntValue(GetSetting(_xCoordinate));
                var y = GetIntValue(GetSetting(_yCoordinate));
                var width = GetIntValue(GetSetting(_width));
                var height = GetIntValue(GetSetting(_height));
                // Missing or non-numeric values become 0, so with only Width saved as 800 the
                // result is Rectangle(0, 0, 800, 0).
                return new Rectangle(x, y, width, height);
            }

            return new Rectangle();
        }

        public void SetWindowRectangle(Rectangle rectangle)
        {
            SetSetting(_xCoordinate, rectangle.X.ToString());
            SetSetting(_yCoordinate, rectangle.Y.ToString());
            SetSetting(_width, rectangle.Width.ToString());
            SetSetting(_height, rectangle.Height.ToString());
        }
        #endregion

        private string GetSetting(string name)
        {
            var value = string.Empty;

            if (_settings != null)
            {
                var item = _settings.Settings.FirstOrDefault(setting => setting.Name == name);
                if (item != null)
                {
                    value = item.Value;
                }
            }
            return value;
        }

        private void SetSetting(string name, string value)
        {
            // Unchanged values are left alone. A missing name reads as an empty string, so storing
            // an empty value for it adds no entry.
            if (_settings != null && GetSetting(name) != value)
            {
                var item = _settings.Settings.FirstOrDefault(setting => setting.Name == name);
                if (item == null)
                {
                    item = new XmlUserSettingsSetting { Name = name };
                    _settings.Settings.Add(item);
                }
                item.Value = value;
            }
        }

        private int GetIntValue(string stringValue)
        {
            var returnValue = 0;
            if (!string.IsNullOrEmpty(stringValue))
            {
                // TryParse sets the output to 0 on failure, so "12a" yields 0 while "120" yields
                // 120.
                int.TryParse(stringValue, out returnValue);
                return returnValue;
            }
            return returnValue;
        }

        private void SanitiseLocation(int x, int y)
        {
            if (!_displayUtilities.CheckLocationIsValid(new Point(x, y)))
            {
                ApplyDefaultSettings();
            }
        }

        private void ApplyDefaultSettings()
        {
            var bounds = _displayUtilities.GetDefaultWindowSettings(_parent, _minWidth);
            // Discards every stored setting, not just the location, before writing the four
            // default values.
            _settings = new XmlUserSettings();
            SetWindowRectangle(bounds);
        }
    }
}
