/*
 * Base class for XAML resource dictionaries loaded lazily. A subclass names a file path, and
 * Resources loads it on first access from a pack URI built from the resource context's assembly
 * name. That context defaults to the subclass's own assembly. Because the loaded dictionary is
 * cached, SetResourceContext only takes effect if called before the first access to Resources.
 */
using System;
using System.Reflection;
using System.Windows;
using UK.Payroll.Common.Theme;

namespace Common.Workflow.Workflows
{
    public abstract class PredefinedResourceBase : IDisposable
    {
        private ResourceDictionary _rd;
        private string _resourceContext;

        protected abstract string ResourceFilePath { get; }

        protected ResourceDictionary Resources
        {
            get
            {
                if (_rd == null)
                {
                    string resourceContext = GetResourceContext();
                    string path = $"pack://application:,,,/{resourceContext};component/{ResourceFilePath}";
                    _rd = new Sage.DesignSystem.Theme.SharedResourceDictionary
                    {
                        Source = new Uri(path, UriKind.Absolute)
                    };
                }
                return _rd;
            }
        }

        private static string GetAssemblyName(Assembly ass)
        {
            // The first comma-separated part of a full assembly name is its simple name, which the
            // pack URI needs.
            return ass.FullName.Split(',')[0];
        }

        private string GetResourceContext()
        {
            if (string.IsNullOrEmpty(_resourceContext))
            {
                _resourceContext = GetAssemblyName(GetType().Assembly);
            }
            return _resourceContext;
        }

        public void SetResourceContext(Assembly ass)
        {
            _resourceContext = GetAssemblyName(ass);
        }

        public void SetResourceContext(Type type)
        {
            _resourceContext = GetAssemblyName(type.Assembly);
        }

        protected bool _disposed;

        /// <summary>
        /// Only empties the dictionary. _rd stays set, so Resources after disposal returns the
        /// emptied dictionary rather than loading it again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_rd != null)
                    {
                        _rd.Clear();
                    }
                }
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
