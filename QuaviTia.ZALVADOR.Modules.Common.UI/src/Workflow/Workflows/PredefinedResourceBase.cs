/*
 * A base class for types that load a XAML ResourceDictionary from a pack URI built from an
 * assembly's short name and the subclass's ResourceFilePath. The assembly defaults to the one
 * holding the concrete runtime type. SetResourceContext replaces it, but only before Resources is
 * first read, because the dictionary is then cached with its original source. Dispose clears the
 * dictionary's entries once.
 */
namespace Common.UI.Workflow.Workflows
{
    using System;
    using System.Windows;
    using System.Reflection;
    using UK.Payroll.Common.Theme;    

    public abstract class PredefinedResourceBase : IDisposable
    {
        private ResourceDictionary _rd;
        private string _resourceContext;

        private static string GetAssemblyName(Assembly ass)
        {
            var fullName = ass.FullName;
            // FullName has the form "Name, Version=..., Culture=..., PublicKeyToken=...", and the
            // text before the first comma is the short name.
            var name = fullName.Split(',')[0];
            return name;
        }

        private string GetResourceContext()
        {
            if (string.IsNullOrEmpty(_resourceContext))
            {
                // GetType() returns the runtime type, so a derived class in another assembly
                // resolves to that assembly.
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

        protected abstract string ResourceFilePath { get; }

        protected ResourceDictionary Resources
        {
            get
            {
                if (_rd == null)
                {
                    var ass = GetResourceContext();
                    var url = $"pack://application:,,,/{ass};component/{ResourceFilePath}";                                         
                    _rd = new Sage.DesignSystem.Theme.SharedResourceDictionary { Source = new Uri(url, UriKind.Absolute) };
                }
                return _rd;
            }
        }

        protected bool _disposed;

        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_rd != null)
                    {
                        _rd.Clear();
                    }
                }
                // Set even when disposing is false, so later calls never clear the dictionary
                // again.
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
