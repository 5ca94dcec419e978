/*
 * Looks up a static resource and, if it holds a binding, returns what that binding's own
 * ProvideValue yields for the same target.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Sage.DesignSystem.Theme
{
    /// <summary>
    /// Allows binding to StaticResource values (useful for setting ConverterParameter)
    /// </summary>
    public class BindingResourceExtension : StaticResourceExtension
    {
        public BindingResourceExtension()
        { }
        public BindingResourceExtension(object resourceKey)
            : base(resourceKey)
        { }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A resource that is not a binding gives null, not the resource itself.
            return (base.ProvideValue(serviceProvider) as BindingBase)?.ProvideValue(serviceProvider);
        }
    }
}
