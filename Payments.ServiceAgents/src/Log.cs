/*
 * Collects string messages during DTO validation; any recorded message counts as an error, and
 * Data returns a copy so callers cannot change the stored list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Payments.ServiceAgents
{
    internal class Log
    {
        private readonly List<string> _data = new List<string>();

        public void Add(string value) { _data.Add(value); }

        public void Clear() { _data.Clear(); }

        public IEnumerable<string> Data => _data.ToList();

        public bool HasErrors() { if (_data.Any()) return true; return false; }
    }
}
