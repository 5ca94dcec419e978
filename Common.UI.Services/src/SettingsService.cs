/*
 * Stores string settings in memory, keyed by name. Set overwrites any earlier value and returns
 * the value given. Get returns the supplied default for unknown names, and a null name throws from
 * the dictionary.
 */
using Common.UI.Interfaces;
using System.Collections.Generic;

namespace Common.UI.Services
{
    public class SettingsService : ISettingsService
    {

        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public string Set(string name, string value)
        {

            _values[name] = value;
            return value;
        }

        public string Get(string name, string @default = "")
        {
            if (_values.ContainsKey(name)) return _values[name];
            return @default;
        }


    }

}
